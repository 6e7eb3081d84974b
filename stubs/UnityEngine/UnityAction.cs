// Stand-in for UnityEngine.Events.UnityAction<T>.
namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);
}
