/*
 * Creatable asset carrying an armor pattern texture, a two-button flag choosing between a custom
 * color and the main color, and that custom color; Icon wraps the texture as a sprite.
 */
using UnityEngine;
using CG.Core.Inventory;
using ResourceAssets;
using CG.Client.Skin;
using Code.Utilities.Attributes;
using PlayFab.ClientModels;
using PlayFab.Json;
using PlayFab.MultiplayerModels;

[CreateAssetMenu(fileName = "ArmorPattern_", menuName = "CG/Cosmetics/Armor Pattern")]
public class ArmorPatternCosmetic : SelfReferencingScriptableObject
{
    public Texture2D PatternTexture;

    [BoolToggleButtons("Use Custom Color", "Use Main Color")]
    public bool OverrideMainColor;
    public Color MainColorOverride;
    public static Sprite Icon(ArmorPatternCosmetic p) => p.PatternTexture?.ToSprite();

}
