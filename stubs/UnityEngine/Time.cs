// Stand-in for UnityEngine.Time: set by MonoBehaviour.RunFrame.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1f;
    }
}
