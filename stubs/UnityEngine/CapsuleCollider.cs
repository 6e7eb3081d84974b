// Stand-in for UnityEngine.CapsuleCollider.
namespace UnityEngine
{
    public class CapsuleCollider : Component
    {
        public float height;
    }
}
