/*
 * Carries the removal action from EventBus.On; AddTo queues it so AutoUnsubscribeCollection.Clear
 * runs it later.
 */
using System;

namespace CG.Events
{
    public class EventSubscription
    {
        public Action unsubscribe;

        public void AddTo(AutoUnsubscribeCollection collection)
        {
            collection.unsubscribes.Add(unsubscribe);
        }
    }
}
