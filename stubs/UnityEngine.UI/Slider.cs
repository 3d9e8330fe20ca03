// Stand-in for the engine's UI Slider: a changed value is sent to onValueChanged.
using UnityEngine.Events;

namespace UnityEngine.UI;

public class Slider : MonoBehaviour
{
    [SerializeField] float _value;
    public UnityEvent<float> onValueChanged = new();

    public float value
    {
        get => _value;
        set
        {
            if (_value != value)
            {
                _value = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
