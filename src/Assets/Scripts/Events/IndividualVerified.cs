/*
 * Signature taking one Player, usable as EventBus<T>'s delegate type.
 */
namespace CG.Events
{
    public delegate void IndividualVerified(CG.Game.Player.Player player);
}
