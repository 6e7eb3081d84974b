// Stand-in for UnityEngine.RectTransform: added to a GameObject, it takes the place of its Transform.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
    }
}
