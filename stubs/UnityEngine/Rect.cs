// Stand-in for UnityEngine.Rect: nothing reads it back.
namespace UnityEngine
{
    public struct Rect
    {
        /// <summary>
        /// Arguments are dropped, unlike Unity's Rect.
        /// </summary>
        public Rect(float x, float y, float width, float height)
        {
        }
    }
}
