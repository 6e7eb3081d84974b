/*
 * Signature taking one message string, usable as EventBus<T>'s delegate type.
 */
namespace CG.Events
{
    public delegate void ShowQuickWarningEvent(string message);
}
