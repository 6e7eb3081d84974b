/*
 * Void signature with no arguments, usable as the delegate type of EventBus<T>.
 */
namespace CG.Events
{
    public delegate void ActorSpawnEvent();
}
