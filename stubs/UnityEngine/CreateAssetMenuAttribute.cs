// Stand-in for UnityEngine.CreateAssetMenuAttribute.
namespace UnityEngine
{
    public class CreateAssetMenuAttribute : System.Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }
}
