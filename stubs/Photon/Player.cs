// Stand-in for Photon.Realtime.Player: what the game reads of a player in the room.
using System.Collections.Generic;

namespace Photon.Realtime
{
    public class Player
    {
        public bool IsInactive;
        public Dictionary<object, object> CustomProperties = new Dictionary<object, object>();
    }
}
