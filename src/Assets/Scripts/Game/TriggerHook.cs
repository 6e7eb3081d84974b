using System.Collections.Generic;

namespace CG.Game.Player
{
    /// <summary>
    /// Holds the skins that it gives to players, by player id
    /// </summary>
    public class TriggerHook
    {
        public Dictionary<int, Skin.Skin> skins = new Dictionary<int, Skin.Skin>();

        public bool Answer(int playerId, out Skin.Skin skin) => skins.TryGetValue(playerId, out skin);
    }
}
