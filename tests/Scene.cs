using System;
using UnityEngine;
using Xunit;

// The stand-in engine keeps one scene for the whole run
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Scene
{
    // A scene object: made inactive, its serialized fields set, then activated
    public static T Build<T>(Action<T> serialize) where T : Component, new()
    {
        // Starting inactive delays Awake and OnEnable until the serialized fields are set.
        var gameObject = new GameObject(typeof(T).Name);
        gameObject.SetActive(false);
        var component = gameObject.AddComponent<T>();
        serialize(component);
        gameObject.SetActive(true);
        return component;
    }
}
