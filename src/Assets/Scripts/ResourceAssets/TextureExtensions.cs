/*
 * Wraps a whole Texture2D in a Sprite pivoted at its centre.
 */
using UnityEngine;

namespace ResourceAssets
{
    public static class TextureExtensions
    {
        public static Sprite ToSprite(this Texture2D texture) => Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
    }
}
