// Stand-in for the engine's UI Toggle.
namespace UnityEngine.UI;

public class Toggle : MonoBehaviour
{
    public bool isOn;
}
