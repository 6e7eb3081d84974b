/*
 * Jetpack asset naming its colour scheme by guid and its trail def directly.
 */
namespace ResourceAssets
{
    public class PlayerJetpackDef : SelfReferencingScriptableObject
    {
        public GUIDUnion colorScheme;
        public PlayerJetpackTrailDef trail;
    }
}
