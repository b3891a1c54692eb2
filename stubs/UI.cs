// Stand-in for Unity UI.
namespace UnityEngine.UI;

public class Image : Component
{
    public Color color;
}

public class Button : Component
{
    public Image image = new();
}
