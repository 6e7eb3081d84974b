/*
 * Static registry of assets added by Register, looked up by type and guid or by type alone.
 */
using System.Collections.Generic;
using System.Linq;

namespace ResourceAssets
{
    public static class GlobalGameData
    {
        public static readonly List<SelfReferencingScriptableObject> assets = new List<SelfReferencingScriptableObject>();

        public static void Register(SelfReferencingScriptableObject asset)
        {
            assets.Add(asset);
        }

        public static ValueHolder<T> Get<T>(GUIDUnion guid) where T : SelfReferencingScriptableObject
        {
            // Wraps the earliest-registered T whose guid.value equals the given one; First throws
            // InvalidOperationException when none matches.
            return new ValueHolder<T> { Value = assets.OfType<T>().First(a => a.guid.value == guid.value) };
        }

        // The first registered asset of its type
        public static T GetDefault<T>() where T : SelfReferencingScriptableObject
        {
            // Throws when no asset of type T has registered.
            return assets.OfType<T>().First();
        }
    }
}
