// Stand-in for the engine's UI Scrollbar.
namespace UnityEngine.UI;

public class Scrollbar : MonoBehaviour
{
    public float value;
    public float size = 1;
}
