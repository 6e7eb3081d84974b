// Stand-in for UnityEngine.Sprite: the texture that it shows.
namespace UnityEngine
{
    public class Sprite : Object
    {
        public Texture2D texture;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture };
    }
}
