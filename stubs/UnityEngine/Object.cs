// Stand-in for the engine's Object: a destroyed one compares equal to null and converts to false.
namespace UnityEngine;

public class Object
{
    public string name;
    public HideFlags hideFlags;
    internal bool _destroyed;

    public static implicit operator bool(Object obj) => obj is not null && !obj._destroyed;

    public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;

    public static bool operator !=(Object a, Object b) => !(a == b);

    public override bool Equals(object other) => other is Object obj ? this == obj : other is null && !this;

    public override int GetHashCode() => base.GetHashCode();

    public static void Destroy(Object obj)
    {
        if (obj)
        {
            Engine._doomed.Add(obj);
        }
    }

    public static T Instantiate<T>(T original) where T : Object => Engine.Clone(original, null);

    public static T Instantiate<T>(T original, Transform parent) where T : Object => Engine.Clone(original, parent);

    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        T copy = Engine.Clone(original, null);
        Transform transform = (copy as Component)?.transform ?? (copy as GameObject).transform;
        transform.position = position;
        transform.rotation = rotation;
        return copy;
    }

    public static T FindObjectOfType<T>() where T : Object
    {
        T[] found = Engine.All<T>();
        return found.Length > 0 ? found[0] : null;
    }
}
