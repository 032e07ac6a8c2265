using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The player loop and the scene are static, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the scripts through the example's Host on a fresh scene for each test.</summary>
public abstract class HostTest
{
    protected readonly Host host = new Host(TextWriter.Null);

    protected void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            host.Run(command);
        }
    }

    protected GameObject Child(string root, string child)
    {
        return host.Find(root).transform.Find(child).gameObject;
    }

    protected static string[] DrawnButtons()
    {
        return GUI.Drawn.Where(drawn => drawn.IsButton).Select(drawn => drawn.Text.Trim()).ToArray();
    }
}
