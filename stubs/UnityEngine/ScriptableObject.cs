// Stand-in for UnityEngine.ScriptableObject: an asset, woken when it is made.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            var instance = new T();
            instance.Send("Awake");
            return instance;
        }
    }
}
