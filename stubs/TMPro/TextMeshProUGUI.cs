// Stand-in for the text component's TextMeshProUGUI.
namespace TMPro;

public class TextMeshProUGUI : UnityEngine.MonoBehaviour
{
    public string text;
}
