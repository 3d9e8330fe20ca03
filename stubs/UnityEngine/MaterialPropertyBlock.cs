// Stand-in for the engine's MaterialPropertyBlock: per-renderer values; an unset float or vector reads 0.
using System.Collections.Generic;

namespace UnityEngine;

public class MaterialPropertyBlock
{
    internal readonly Dictionary<string, object> _values = new();

    public float GetFloat(string name) => _values.TryGetValue(name, out object value) ? (float)value : 0;

    public void SetFloat(string name, float value) => _values[name] = value;

    public Vector4 GetVector(string name) => _values.TryGetValue(name, out object value) ? (Vector4)value : default;

    public void SetVector(string name, Vector4 value) => _values[name] = value;

    public void SetColor(string name, Color value) => _values[name] = value;
}
