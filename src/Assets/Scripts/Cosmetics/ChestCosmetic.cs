/*
 * Creatable chest cosmetic asset that hands its mesh and materials to IMeshCosmetic consumers and
 * never reports itself hidden.
 */
using UnityEngine;
using CG.Core.Inventory;
using ResourceAssets;
using CG.Client.Skin;
using System.Collections.Generic;

[CreateAssetMenu(fileName = "ChestCosmetic", menuName = "CG/Cosmetics/Chest Cosmetic")]
public class ChestCosmetic : SelfReferencingScriptableObject, IMeshCosmetic
{
    public Mesh mesh;
    public Material material;
    public Material[] materials;

    /// <summary>
    /// Built anew on each read: one entry when a mesh is assigned, otherwise an empty list.
    /// </summary>
    List<Mesh> IMeshCosmetic.Mesh => mesh != null ? new List<Mesh>() { mesh } : new List<Mesh>();
    Material IMeshCosmetic.Material => material;
    Material[] IMeshCosmetic.Materials => materials;
    public bool HiddenItem => false;
}
