// Stand-in for UnityEngine.Component: a part of a GameObject, woken once when it first becomes active.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject;
        internal bool awoken;
        internal bool started;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public void GetComponentsInChildren<T>(List<T> results)
        {
            results.AddRange(gameObject.components.OfType<T>());
            foreach (var child in transform.children)
                child.GetComponentsInChildren(results);
        }

        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            Send("OnEnable");
        }

        internal Component Copy()
        {
            var copy = (Component)MemberwiseClone();
            copy.awoken = false;
            copy.started = false;
            if (copy is Transform transform)
            {
                // Copies lose parent and children, so clones get no child objects, unlike Unity's
                // Instantiate, which copies the whole hierarchy.
                transform.parent = null;
                transform.children = new List<Transform>();
            }
            return copy;
        }
    }
}
