// Stand-in for TextMeshPro.
namespace TMPro;

/// <summary>
/// Derives from Component here, where TextMeshPro's is a MonoBehaviour.
/// </summary>
public class TextMeshProUGUI : UnityEngine.Component
{
    public string text;

    public void SetText(string text) => this.text = text;
}
