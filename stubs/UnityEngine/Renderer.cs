// Stand-in for UnityEngine.Renderer.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public Material material = new Material();
    }
}
