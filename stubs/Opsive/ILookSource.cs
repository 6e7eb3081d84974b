// Stand-in for Opsive's ILookSource.
using UnityEngine;

namespace Opsive.UltimateCharacterController.Character
{
    public interface ILookSource
    {
        Vector3 LookDirection(Vector3 lookPosition, bool characterLookDirection, int layerMask, bool includeRecoil, bool includeMovementSpread);
    }
}
