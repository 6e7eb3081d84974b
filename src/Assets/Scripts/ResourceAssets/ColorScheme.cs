using UnityEngine;

namespace ResourceAssets
{
    public class ColorScheme : SelfReferencingScriptableObject
    {
        public class SchemeColor
        {
            public Material material = new Material();
        }

        public SchemeColor primary = new SchemeColor();
        public SchemeColor secondary = new SchemeColor();
        public SchemeColor tertiary = new SchemeColor();

        public static ColorScheme GetDefault() => GlobalGameData.GetDefault<ColorScheme>();
    }
}
