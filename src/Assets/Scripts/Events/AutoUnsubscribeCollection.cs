using System;
using System.Collections.Generic;

namespace CG.Events
{
    /// <summary>
    /// Keeps subscriptions until Clear ends them all
    /// </summary>
    public class AutoUnsubscribeCollection
    {
        public readonly List<Action> unsubscribes = new List<Action>();

        public void Clear()
        {
            foreach (var unsubscribe in unsubscribes)
                unsubscribe();
            unsubscribes.Clear();
        }
    }
}
