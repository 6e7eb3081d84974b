/*
 * Each cosmetic asset is made with ScriptableObject.CreateInstance, given one serialized field,
 * and read back through IMeshCosmetic or the static Icon helper.
 */
using CG.Client.Skin;
using UnityEngine;
using Xunit;

public class CosmeticsTests
{
    [Fact]
    public void CosmeticsGiveTheirMeshesMaterialsAndHiddenFlag()
    {
        var helmet = ScriptableObject.CreateInstance<HelmetCosmetic>();
        helmet.mesh = new Mesh();
        var suit = ScriptableObject.CreateInstance<SuitCosmetic>();
        suit.material = new Material();
        var shoulder = ScriptableObject.CreateInstance<ShoulderCosmetic>();
        shoulder.hiddenItem = true;
        var pattern = ScriptableObject.CreateInstance<ArmorPatternCosmetic>();
        pattern.PatternTexture = new Texture2D(8, 4);

        Assert.Equal(new[] { helmet.mesh }, ((IMeshCosmetic)helmet).Mesh);
        // A chest with no mesh set gives an empty collection rather than null.
        Assert.Empty(((IMeshCosmetic)ScriptableObject.CreateInstance<ChestCosmetic>()).Mesh);
        // The suit yields two meshes even though the test assigns none.
        Assert.Equal(2, ((IMeshCosmetic)suit).Mesh.Count);
        Assert.Same(suit.material, ((IMeshCosmetic)suit).Material);
        Assert.True(((IMeshCosmetic)shoulder).HiddenItem);
        // Icon wraps the very same texture, not a copy.
        Assert.Same(pattern.PatternTexture, ArmorPatternCosmetic.Icon(pattern).texture);
    }
}
