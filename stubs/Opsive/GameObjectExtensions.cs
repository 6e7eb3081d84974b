// Stand-in for Opsive.Shared.Game's GetCachedComponent.
using UnityEngine;

namespace Opsive.Shared.Game
{
    public static class GameObjectExtensions
    {
        /// <summary>
        /// This looks the component up on every call, while Opsive caches the lookup.
        /// </summary>
        public static T GetCachedComponent<T>(this GameObject gameObject) => gameObject.GetComponent<T>();
    }
}
