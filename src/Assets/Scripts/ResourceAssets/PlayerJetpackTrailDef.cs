/*
 * Trail asset with a material and width; GetDefault returns the first one registered in
 * GlobalGameData, throwing if none.
 */
using UnityEngine;

namespace ResourceAssets
{
    public class PlayerJetpackTrailDef : SelfReferencingScriptableObject
    {
        public Material material;
        // Ribbon width at full thrust
        public float width;

        public static PlayerJetpackTrailDef GetDefault() => GlobalGameData.GetDefault<PlayerJetpackTrailDef>();
    }
}
