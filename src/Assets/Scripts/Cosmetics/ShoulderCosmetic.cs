/*
 * Creatable shoulder cosmetic asset exposing its mesh and materials through IMeshCosmetic; unlike
 * the chest and helmet assets, whether it is hidden comes from the serialized hiddenItem flag.
 */
using UnityEngine;
using CG.Core.Inventory;
using ResourceAssets;
using CG.Client.Skin;
using System.Collections.Generic;

[CreateAssetMenu(fileName = "ShoulderCosmetic_", menuName = "CG/Cosmetics/Shoulder Cosmetic")]
public class ShoulderCosmetic : SelfReferencingScriptableObject, IMeshCosmetic
{
    public Mesh mesh;
    public Material material;
    public Material[] materials;
    public bool hiddenItem;

    List<Mesh> IMeshCosmetic.Mesh => mesh != null ? new List<Mesh>() { mesh } : new List<Mesh>();
    Material IMeshCosmetic.Material => material;
    Material[] IMeshCosmetic.Materials => materials;
    public bool HiddenItem => hiddenItem;
}
