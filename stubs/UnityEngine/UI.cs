// Stand-in for Unity's UI module (UnityEngine.UI): the text and toggle fields that the scripts read
// and write. Nothing is drawn; host/ prints the texts.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = string.Empty;
        public Color color = Color.black;
    }

    public class Toggle : Component
    {
        public bool isOn;
    }
}
