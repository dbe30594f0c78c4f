// Stand-in for Unity's UI components (UnityEngine.UI Text and Image on UnityEngine.EventSystems'
// UIBehaviour): plain holders of the text and sprite they show.
namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Graphic : EventSystems.UIBehaviour
    {
    }

    public class Text : Graphic
    {
        public string text;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }
}
