// Stand-in for UnityEngine.Object: the base of engine objects, with Instantiate, FindObjectsOfType and the magic methods called by name.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// True for any non-null reference, unlike Unity, where destroyed objects also test false.
        /// </summary>
        public static implicit operator bool(Object o) => o != null;

        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.SetActive(false);
            foreach (var component in original.components)
                copy.Attach(component.Copy());
            copy.SetActive(original.activeSelf);
            return copy;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.live.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().ToArray();
        }

        internal void Send(string message)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(this, null);
        }
    }
}
