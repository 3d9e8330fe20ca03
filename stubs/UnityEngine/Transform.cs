// Stand-in for the engine's Transform: a parent, ordered children and a local position and scale.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component
{
    internal Transform _parent;
    internal readonly List<Transform> _children = new();
    public Vector3 localPosition;
    public Vector3 localScale = Vector3.one;
    public Quaternion rotation = Quaternion.identity;

    public Transform parent
    {
        get => _parent;
        set => SetParent(value);
    }

    /// <summary>
    /// Ignores the parents' rotation and scale, which Unity applies.
    /// </summary>
    public Vector3 position
    {
        get => _parent is null ? localPosition : _parent.position + localPosition;
        set => localPosition = _parent is null ? value : value - _parent.position;
    }

    public int childCount => _children.Count;

    List<Transform> Siblings => _parent is null ? Engine._roots : _parent._children;

    /// <summary>
    /// Keeps localPosition, so the world position moves; Unity's SetParent keeps the world
    /// position.
    /// </summary>
    public void SetParent(Transform parent)
    {
        Siblings.Remove(this);
        _parent = parent;
        if (parent is not null || !gameObject._isPrefab)
        {
            Siblings.Add(this);
        }
    }

    public Transform GetChild(int index) => _children[index];

    public int GetSiblingIndex() => Siblings.IndexOf(this);

    public void SetSiblingIndex(int index)
    {
        List<Transform> siblings = Siblings;
        siblings.Remove(this);
        siblings.Insert(Mathf.Clamp(index, 0, siblings.Count), this);
    }

    public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
}
