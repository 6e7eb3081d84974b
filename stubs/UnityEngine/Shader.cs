// Stand-in for UnityEngine.Shader.
namespace UnityEngine
{
    public static class Shader
    {
        public static int PropertyToID(string name) => name.GetHashCode();
    }
}
