// Stand-in for UnityEngine.SerializeField.
namespace UnityEngine
{
    public class SerializeField : System.Attribute
    {
    }
}
