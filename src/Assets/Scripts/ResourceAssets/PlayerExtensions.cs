/*
 * Photon Player helpers: presence checks, and reading a preference guid from custom properties
 * into a RunningCollection.
 */
using Photon.Realtime;

namespace ResourceAssets
{
    public static class PlayerExtensions
    {
        // There and still in the room
        public static bool Running(this Player player) => player != null && !player.IsInactive;

        /// <summary>
        /// A holder whose Value is null gives false, through the Player overload's null check.
        /// </summary>
        public static bool Running(this ValueHolder<Player> holder) => holder != null && holder.Value.Running();

        public static RunningCollection GetRunningCollection(this Player player, PlayerPreferenceKey key)
        {
            var preference = new PlayerPreference { guid = (GUIDUnion)player.CustomProperties[key] };
            return new RunningCollection { Preference = new ValueHolder<PlayerPreference> { Value = preference } };
        }
    }
}
