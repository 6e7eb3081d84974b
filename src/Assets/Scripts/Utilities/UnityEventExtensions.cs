/*
 * Removes the call before adding it, so repeated AddListenerOnce calls keep one registration of
 * it.
 */
using UnityEngine.Events;

public static class UnityEventExtensions
{
    public static void AddListenerOnce<T>(this UnityEvent<T> unityEvent, UnityAction<T> call)
    {
        unityEvent.RemoveListener(call);
        unityEvent.AddListener(call);
    }
}
