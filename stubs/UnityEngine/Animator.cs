// Stand-in for UnityEngine.Animator: holds the float parameters that it is given.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();

        public static int StringToHash(string name) => name.GetHashCode();
        public void SetFloat(int id, float value) => floats[id] = value;
        public float GetFloat(int id) => floats.TryGetValue(id, out var value) ? value : 0f;
    }
}
