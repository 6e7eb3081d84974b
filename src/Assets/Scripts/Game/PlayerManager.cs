/*
 * One static slot for the local Player, null until something assigns it.
 */
namespace CG.Game.Player
{
    public static class PlayerManager
    {
        public static Player local;
    }
}
