// Stand-in for the engine's UI Image.
namespace UnityEngine.UI;

public class Image : MonoBehaviour
{
    public Sprite sprite;
    public Color color = Color.white;
}
