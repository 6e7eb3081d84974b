// Stand-in for UnityEngine.MonoBehaviour, with the engine's frame: Start, FixedUpdate, Update, the Invokes that fall due and one step of each coroutine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();

        public static void print(object message) => Debug.Log(message);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { routine = routine };
            if (routine.MoveNext()) coroutines.Add(coroutine);
            return coroutine;
        }

        public void StopCoroutine(Coroutine coroutine) => coroutines.Remove(coroutine);

        public void Invoke(string methodName, float time) => invokes.Add((this, methodName, Time.time + time));

        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var behaviours = FindObjectsOfType<MonoBehaviour>();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            // Once per frame, unlike Unity's fixed-timestep FixedUpdate.
            foreach (var behaviour in behaviours) behaviour.Send("FixedUpdate");
            foreach (var behaviour in behaviours) behaviour.Send("Update");
            foreach (var invoke in invokes.Where(i => i.time <= Time.time).ToList())
            {
                invokes.Remove(invoke);
                invoke.target.Send(invoke.method);
            }
            foreach (var coroutine in coroutines.ToList())
            {
                // Yielded values such as WaitForSeconds are ignored, one step per frame, unlike
                // Unity, which waits as they ask.
                if (!coroutine.routine.MoveNext()) coroutines.Remove(coroutine);
            }
        }
    }
}
