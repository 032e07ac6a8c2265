// Stand-in for Unity's immediate-mode GUI, written from what the scripts in src/ call. It draws
// nothing: it records each label and button drawn in the frame so that a host can show them and
// tap one, and GUI.Button answers true in the OnGUI pass that the host's tap falls in.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A label or button drawn in the last OnGUI pass, and the script that drew it.</summary>
    public class DrawnControl
    {
        public bool IsButton;
        public Rect Rect;
        public string Text;
        public MonoBehaviour Owner;
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyleState hover = new GUIStyleState();

        public GUIStyle()
        {
        }

        public GUIStyle(GUIStyle other)
        {
            fontSize = other.fontSize;
            normal.textColor = other.normal.textColor;
            hover.textColor = other.hover.textColor;
        }
    }

    public class GUISkin
    {
        public GUIStyle button = new GUIStyle();
    }

    public static class GUI
    {
        public static readonly List<DrawnControl> Drawn = new List<DrawnControl>();

        public static GUISkin skin = new GUISkin();
        public static Color backgroundColor = Color.white;
        public static Color contentColor = Color.white;

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Record(false, position, text);
        }

        public static bool Button(Rect position, string text)
        {
            return Button(position, text, skin.button);
        }

        /// <summary>True when the tap of this frame lies inside position; the tap is then used up.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Record(true, position, text);
            if (PlayerLoop.PendingTap.HasValue && position.Contains(PlayerLoop.PendingTap.Value))
            {
                PlayerLoop.PendingTap = null;
                return true;
            }
            return false;
        }

        static void Record(bool isButton, Rect position, string text)
        {
            Drawn.Add(new DrawnControl { IsButton = isButton, Rect = position, Text = text, Owner = PlayerLoop.Current });
        }
    }
}
