// Stand-in for the engine's GameObject: an active flag, a transform and components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
    internal readonly List<Component> _components = new();
    internal bool _active = true;
    internal bool _isPrefab;

    public Transform transform { get; }

    public bool activeSelf => _active;

    public bool activeInHierarchy => _active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

    public GameObject(string name = "GameObject", params Type[] components)
    {
        this.name = name;
        transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
        transform.gameObject = this;
        _components.Add(transform);
        Engine._roots.Add(transform);
        foreach (Type type in components)
        {
            if (type != typeof(RectTransform))
            {
                AddComponent(type);
            }
        }
    }

    public Component AddComponent(Type type)
    {
        var component = (Component)Activator.CreateInstance(type, true);
        component.gameObject = this;
        _components.Add(component);
        if (component is MonoBehaviour behaviour && Engine.Live(this) && activeInHierarchy)
        {
            Engine.Enable(behaviour);
        }
        return component;
    }

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    public T GetComponent<T>()
    {
        foreach (Component component in _components)
        {
            if (component is T found)
            {
                return found;
            }
        }
        return default;
    }

    public Component GetComponent(Type type) => _components.Find(type.IsInstanceOfType);

    public T[] GetComponents<T>() => _components.OfType<T>().ToArray();

    public T GetComponentInChildren<T>()
    {
        T[] found = GetComponentsInChildren<T>();
        return found.Length > 0 ? found[0] : default;
    }

    /// <summary>
    /// This object and its children in hierarchy order, skipping inactive objects.
    /// </summary>
    public T[] GetComponentsInChildren<T>()
    {
        var found = new List<T>();
        Collect(found);
        return found.ToArray();
    }

    void Collect<T>(List<T> found)
    {
        if (!_active || _destroyed)
        {
            return;
        }
        foreach (Component component in _components)
        {
            if (component is T match)
            {
                found.Add(match);
            }
        }
        foreach (Transform child in transform._children)
        {
            child.gameObject.Collect(found);
        }
    }

    public void SetActive(bool value)
    {
        if (_active == value)
        {
            return;
        }
        bool wasActive = activeInHierarchy;
        _active = value;
        if (!Engine.Live(this))
        {
            return;
        }
        if (value && activeInHierarchy)
        {
            Engine.Activate(this);
        }
        else if (!value && wasActive)
        {
            Engine.Deactivate(this);
        }
    }

    /// <summary>
    /// Matches the whole name only, while Unity's GameObject.Find also reads a name containing '/'
    /// as a path through the hierarchy.
    /// </summary>
    public static GameObject Find(string name)
    {
        foreach (Transform transform in Engine.All<Transform>())
        {
            if (transform.gameObject.name == name)
            {
                return transform.gameObject;
            }
        }
        return null;
    }
}
