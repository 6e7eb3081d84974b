// Stand-in for UnityEngine.Rendering.HighDefinition.DecalProjector: the part of the decal atlas that it projects.
namespace UnityEngine.Rendering.HighDefinition
{
    public class DecalProjector : Behaviour
    {
        public Vector2 uvScale;
        public Vector2 uvBias;
    }
}
