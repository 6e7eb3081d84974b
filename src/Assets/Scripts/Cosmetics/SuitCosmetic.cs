/*
 * Creatable suit cosmetic asset whose mesh list always has two entries, arm then body, built fresh
 * on each read and holding null for an unassigned mesh.
 */
using UnityEngine;
using CG.Core.Inventory;
using ResourceAssets;
using CG.Client.Skin;
using System.Collections.Generic;

[CreateAssetMenu(fileName = "PlayerSuitVariation_", menuName = "CG/Cosmetics/Suit Cosmetic")]
public class SuitCosmetic : SelfReferencingScriptableObject, IMeshCosmetic
{


    public Mesh body;
    public Mesh arm;
    public Material material;
    public Material[] materials;
    List<Mesh> IMeshCosmetic.Mesh => new List<Mesh>()
    {
        arm,
        body
    };
    Material IMeshCosmetic.Material => material;
    Material[] IMeshCosmetic.Materials => materials;
    public bool HiddenItem => false;
}
