/*
 * An id plus a TriggerHook list; GetTriggerHooks returns that same list, not a copy.
 */
using System.Collections.Generic;

namespace CG.Game.Player
{
    public class Player
    {
        public int id;
        public List<TriggerHook> triggerHooks = new List<TriggerHook>();

        public List<TriggerHook> GetTriggerHooks() => triggerHooks;
    }
}
