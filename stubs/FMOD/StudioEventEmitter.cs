// Stand-in for FMOD for Unity's StudioEventEmitter: it plays nothing and remembers that it was started.
using UnityEngine;

namespace FMODUnity
{
    public class StudioEventEmitter : MonoBehaviour
    {
        bool playing;

        public void Play() => playing = true;
        public bool IsPlaying() => playing;
    }
}
