// Stand-in for UnityEngine.GameObject: holds its components and wakes and enables them as it becomes active, as a scene does.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public Transform transform => (Transform)components[0];

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            live.Add(this);
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            // Only this object's own components hear of it, unlike Unity, where children under it
            // also become inactive in the hierarchy.
            foreach (var component in components.ToList())
            {
                if (value) component.Enable();
                else component.Send("OnDisable");
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Attach(new T());
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            if (component is Transform && components.Count > 0) components[0] = component;
            else components.Add(component);
            if (activeSelf) component.Enable();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }
}
