// Stand-in for Opsive's ILookSource.
using UnityEngine;

namespace Opsive.UltimateCharacterController.Character
{
    public interface ILookSource
    {
        float LookDirectionDistance { get; }
        float Pitch { get; }
        Vector3 LookPosition(bool characterLookPosition);
        Vector3 LookDirection(bool characterLookDirection);
        Vector3 LookDirection(Vector3 lookPosition, bool characterLookDirection, int layerMask, bool includeRecoil, bool includeMovementSpread);
    }
}
