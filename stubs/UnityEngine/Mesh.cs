// Stand-in for UnityEngine.Mesh.
namespace UnityEngine
{
    public class Mesh : Object
    {
    }
}
