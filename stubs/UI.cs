// Stand-in for Unity's UI controls, written from what the scripts in src/ call: plain components
// that hold their state.
namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour
    {
    }

    public class Button : Selectable
    {
    }

    public class Toggle : Selectable
    {
        public bool isOn;
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }
}
