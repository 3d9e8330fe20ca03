// Stand-in for the engine's UI Button: the host presses it by its object's name.
using UnityEngine.Events;

namespace UnityEngine.UI;

public class Button : MonoBehaviour
{
    public UnityEvent onClick = new();
}
