/*
 * Read-only members for a cosmetic: meshes, one material, a material array, a hidden flag.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CG.Client.Skin
{
    public interface IMeshCosmetic
    {
        List<Mesh> Mesh { get; }
        Material Material { get; }
        Material[] Materials { get; }
        bool HiddenItem { get; }
    }
}
