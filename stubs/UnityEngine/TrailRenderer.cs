// Stand-in for UnityEngine.TrailRenderer: what a trail is set to draw; nothing is drawn.
namespace UnityEngine
{
    public class TrailRenderer : Renderer
    {
        public bool emitting;
        public Color startColor;
        public Color endColor;
        public float widthMultiplier;
    }
}
