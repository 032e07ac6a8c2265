// Stand-in for Unity's player loop: the host (example/ or tests/) runs frames with it. Each frame
// calls Start once on each new script of an active object, then Update, then OnGUI (a pass for a
// tap, then one that draws), found by name as Unity does; coroutines waiting for the end of the
// frame resume last.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static List<IEnumerator> nextFrame = new List<IEnumerator>();
        static List<IEnumerator> endOfFrame = new List<IEnumerator>();

        /// <summary>The point tapped for the coming frame's OnGUI, until a button takes it.</summary>
        public static Vector2? PendingTap;

        /// <summary>The script whose OnGUI is running.</summary>
        public static MonoBehaviour Current { get; private set; }

        /// <summary>Opens an empty scene on a fresh app with a screen of that size.</summary>
        public static void Reset(int width = 1280, int height = 720)
        {
            Object.Scene.Clear();
            started.Clear();
            nextFrame.Clear();
            endOfFrame.Clear();
            GUI.Drawn.Clear();
            Input.Down.Clear();
            Input.Up.Clear();
            PendingTap = null;
            Screen.width = width;
            Screen.height = height;
            Screen.orientation = ScreenOrientation.AutoRotation;
            Application.platform = RuntimePlatform.Android;
            Application.QuitRequested = false;
            SceneManagement.SceneManager.RequestedScene = null;
        }

        /// <summary>The key goes down (true) or up (false) in the coming frame.</summary>
        public static void Key(KeyCode key, bool down)
        {
            (down ? Input.Down : Input.Up).Add(key);
        }

        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour script in Scripts().Where(started.Add).ToList())
            {
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in Scripts().Where(started.Contains))
            {
                Call(script, "Update");
            }
            List<IEnumerator> waiting = nextFrame;
            nextFrame = new List<IEnumerator>();
            waiting.ForEach(Step);

            // A tap is an OnGUI pass of its own; the repaint pass after it draws what is shown.
            if (PendingTap.HasValue)
            {
                GuiPass();
                PendingTap = null;
            }
            GuiPass();

            waiting = endOfFrame;
            endOfFrame = new List<IEnumerator>();
            waiting.ForEach(Step);
            Input.Down.Clear();
            Input.Up.Clear();
        }

        static void GuiPass()
        {
            GUI.Drawn.Clear();
            foreach (MonoBehaviour script in Scripts().Where(started.Contains))
            {
                Current = script;
                Call(script, "OnGUI");
            }
            Current = null;
        }

        /// <summary>Runs the routine up to its first yield, as MonoBehaviour.StartCoroutine does.</summary>
        internal static void StartCoroutine(IEnumerator routine)
        {
            Step(routine);
        }

        static void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                (routine.Current is WaitForEndOfFrame ? endOfFrame : nextFrame).Add(routine);
            }
        }

        static List<MonoBehaviour> Scripts()
        {
            return Object.Scene.Where(go => go.activeInHierarchy)
                .SelectMany(go => go.Components.OfType<MonoBehaviour>()).ToList();
        }

        /// <summary>Calls the script's method of that name, public or not, if it has one. As in
        /// Unity, an exception is logged and the frame goes on.</summary>
        static void Call(MonoBehaviour script, string name)
        {
            for (System.Type type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public
                    | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
                if (method != null)
                {
                    try
                    {
                        method.Invoke(script, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        Debug.Log(script.GetType().Name + "." + name + ": " + e.InnerException.GetType().Name
                            + ": " + e.InnerException.Message);
                    }
                    return;
                }
            }
        }
    }
}
