/*
 * Creatable helmet cosmetic asset exposing one mesh, one material and a material array through
 * IMeshCosmetic.
 */
using UnityEngine;
using CG.Core.Inventory;
using ResourceAssets;
using CG.Client.Skin;
using System.Collections.Generic;

[CreateAssetMenu(fileName = "HelmetCosmetic", menuName = "CG/Cosmetics/Helmet Cosmetic")]
public class HelmetCosmetic : SelfReferencingScriptableObject, IMeshCosmetic
{
    public Mesh mesh;
    public Material material;
    public Material[] materials;

    /// <summary>
    /// Each read returns a fresh list holding the mesh, or an empty list when none is assigned, so
    /// callers can change the list without touching this asset.
    /// </summary>
    List<Mesh> IMeshCosmetic.Mesh => mesh != null ? new List<Mesh>() { mesh } : new List<Mesh>();
    Material IMeshCosmetic.Material => material;
    Material[] IMeshCosmetic.Materials => materials;
    public bool HiddenItem
    {
        get
        {

            return false;
        }
    }
}
