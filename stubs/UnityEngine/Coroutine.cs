// Stand-in for UnityEngine.Coroutine: the routine that the frame steps.
using System.Collections;

namespace UnityEngine
{
    public class Coroutine
    {
        internal IEnumerator routine;
    }
}
