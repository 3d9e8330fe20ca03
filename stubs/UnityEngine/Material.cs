// Stand-in for the engine's Material: holds its texture and vector properties.
using System.Collections.Generic;

namespace UnityEngine;

public class Material : Object
{
    readonly Dictionary<string, Vector4> _vectors = new();
    public Texture mainTexture;
    public bool enableInstancing;

    public void SetVector(string name, Vector4 value) => _vectors[name] = value;

    public Vector4 GetVector(string name) => _vectors.GetValueOrDefault(name);
}
