// Stand-in for UnityEngine.PropertyAttribute.
namespace UnityEngine
{
    public abstract class PropertyAttribute : System.Attribute
    {
    }
}
