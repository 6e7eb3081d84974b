/*
 * Three material slots, primary, secondary and tertiary, on an asset that registers itself in
 * GlobalGameData, where GetDefault finds the default scheme.
 */
using System;
using UnityEngine;

namespace ResourceAssets
{
    public class ColorScheme : SelfReferencingScriptableObject
    {
        [Serializable]
        public class SchemeColor
        {
            public Material material;
        }

        public SchemeColor primary = new SchemeColor();
        public SchemeColor secondary = new SchemeColor();
        public SchemeColor tertiary = new SchemeColor();

        public static ColorScheme GetDefault() => GlobalGameData.GetDefault<ColorScheme>();
    }
}
