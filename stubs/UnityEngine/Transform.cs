// Stand-in for UnityEngine.Transform: parent and children, with positions that add up along the parents (no rotation or scale).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Transform parent { get; internal set; }
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        /// <summary>
        /// A plain stored vector: unlike Unity's, it neither follows nor sets any rotation.
        /// </summary>
        public Vector3 forward = Vector3.forward;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            var world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays) position = world;
        }
    }
}
