/*
 * Animator hash of the Intensity parameter, computed once for reuse in SetFloat calls.
 */
using UnityEngine;

public static class AnimatorController
{
    public static readonly int IntensityAnimId = Animator.StringToHash("Intensity");
}
