// Stand-in for the engine's AudioMixer: named float parameters.
using System.Collections.Generic;

namespace UnityEngine.Audio;

public class AudioMixer : Object
{
    readonly Dictionary<string, float> _parameters = new();

    public bool SetFloat(string name, float value)
    {
        _parameters[name] = value;
        return true;
    }

    public bool GetFloat(string name, out float value) => _parameters.TryGetValue(name, out value);
}
