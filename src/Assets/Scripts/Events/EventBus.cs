using System;

namespace CG.Events
{
    /// <summary>
    /// Game-wide events of delegate type T: On subscribes a handler, Publish calls the current ones
    /// </summary>
    public static class EventBus<T> where T : Delegate
    {
        public static T Publish { get; private set; }

        public static EventSubscription On(T handler)
        {
            Publish = (T)Delegate.Combine(Publish, handler);
            return new EventSubscription { unsubscribe = () => Publish = (T)Delegate.Remove(Publish, handler) };
        }
    }
}
