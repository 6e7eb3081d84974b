using UnityEngine;
using Opsive.UltimateCharacterController.Game;
using Opsive.UltimateCharacterController.Camera;
using Opsive.UltimateCharacterController.Character;
using Opsive.Shared.Events;
using Photon.Pun;


/// <summary>
/// Only change, remove owner check
/// </summary>
public class CustomPunLookSource : MonoBehaviour, IPunObservable, ILookSource
{
    /// <summary>
    /// The effective rate is deltaTime * multiplier * 3, e.g. a multiplier of 2 moves 6 units per
    /// second.
    /// </summary>
    [Tooltip("A multiplier to apply to the networked values for remote players.")]
    [SerializeField] public float m_RemoteInterpolationMultiplayer;

    public GameObject m_GameObject;
    public Transform m_Transform;
    public UltimateCharacterLocomotion m_CharacterLocomotion;
    public PhotonView m_PhotonView;
    public ILookSource m_LookSource;

    public float m_NetworkLookDirectionDistance;
    public float m_NetworkTargetLookDirectionDistance;
    public float m_NetworkPitch;
    public float m_NetworkTargetPitch;
    public Vector3 m_NetworkLookPosition;
    public Vector3 m_NetworkTargetLookPosition;
    public Vector3 m_NetworkLookDirection;
    public Vector3 m_NetworkTargetLookDirection;
    public bool m_InitialSync;

    /// <summary>
    /// Bit flags; all four combined give 1 | 2 | 4 | 8 = 15.
    /// </summary>
    public enum TransformDirtyFlags : byte { LookDirectionDistance = 1, Pitch = 2, LookPosition = 4,  LookDirection = 8 }

    /// <summary>
    /// Returns the GameObject that this IGameplayController implementation is connected to.
    /// </summary>
    public GameObject GameObject { get { return m_GameObject; } }

    /// <summary>
    /// Returns the Transform that this IGameplayController implementation is connected to.
    /// </summary>
    public Transform Transform { get { return m_Transform; } }

    /// <summary>
    /// Returns the distance that the character should look in the current look vector.
    /// </summary>
    public float LookDirectionDistance { get { return m_NetworkLookDirectionDistance; } }

    /// <summary>
    /// Returns the current pitch of the look source.
    /// </summary>
    public float Pitch { get { return m_NetworkPitch; } }

    /// <summary>
    /// Any component that needs to be initialized before the UltimateCharacterLocomotion awake can implement the IAwakable and OnAwake method.
    /// </summary>
    public void Awake()
    {
        m_GameObject = gameObject;
        m_Transform = transform;
        m_CharacterLocomotion = GetComponent<UltimateCharacterLocomotion>();
        m_PhotonView = GetComponent<PhotonView>();
    }

    /// <summary>
    /// Any component can initialize itself in the Start method.
    /// </summary>
    public void Start()
    {
        // If the character's active look source is this component, it is cleared. Otherwise
        // LookDirection would call itself without end.
        m_LookSource = m_CharacterLocomotion.ActiveLookSource;
        if (m_LookSource == this)
        {
            Debug.LogError("Error: The Look Source is attached to the actor - this will result in an infinite loop.");
            m_LookSource = null;
        }
    }


    /// <summary>
    /// This OnAttachLookSource is not listening to the CustomPunLookSource it is not being called
    /// </summary>
    /// <param name="lookSource"></param>
    public void OnAttachLookSource(ILookSource lookSource)
    {
        m_LookSource = lookSource;
    }

    /// <summary>
    /// If the local player is the owner then the look direction should be returned from the ILookSource.
    /// </summary>
    /// <param name="characterLookPosition">Should the origin of the LookDirection position be calculated from the character (such as the eye transform)?</param>
    /// <returns>The position of the look.</returns>
    public Vector3 LookPosition(bool characterLookPosition)
    {
        // With characterLookPosition, the result is the position plus direction * distance, e.g.
        // (0,0,0) + forward * 10 = (0,0,10). Otherwise it is the latest received target, not the
        // smoothed m_NetworkLookPosition.
        return characterLookPosition ? m_Transform.position + LookDirection(m_Transform.position, true, -1, true, true) * m_NetworkLookDirectionDistance : m_NetworkTargetLookPosition;
    }

    /// <summary>
    /// Returns the direction that the character is looking. The direction can optionally originate from the source of the look such as an eye transform or camera.
    /// </summary>
    /// <param name="characterLookDirection">Should the origin of the ray be from the character? If false the lookPosition must also be set.</param>
    /// <returns>The direction that the character is looking.</returns>
    public Vector3 LookDirection(bool characterLookDirection)
    {
        // Recoil is excluded here, while movement spread is included.
        return LookDirection(m_CharacterLocomotion.LookPosition, characterLookDirection, -1, false, true);
    }

    /// <summary>
    /// Returns the direction that the character is looking. The direction can optionally originate from the source of the look such as an eye transform or camera.
    /// </summary>
    /// <param name="lookPosition">The position of the look vector direction (used if CharacterLookDirection is false).</param>
    /// <param name="characterLookDirection">Should the origin of the ray be from the character? If false the lookPosition must also be set.</param>
    /// <param name="layerMask">The layer mask of the attachment.</param>
    /// <param name="includeRecoil">Should the recoil be included in the returned LookDirection?</param>
    /// <param name="includeMovementSpread">Should the movement spread provided by any attachments be included in the look direction?</param>
    /// <returns>The direction that the character is looking.</returns>
    public Vector3 LookDirection(Vector3 lookPosition, bool characterLookDirection, int layerMask, bool includeRecoil, bool includeMovementSpread)
    {
        // Falls back to the transform's forward whenever no look source is set.
        if (m_LookSource != null)
        {
            return m_LookSource.LookDirection(lookPosition, characterLookDirection, layerMask, includeRecoil, includeMovementSpread);
        }
        return m_Transform.forward;
    }

    /// <summary>
    /// Update is called once per frame.
    /// </summary>
    public void Update()
    {
        // Each value walks toward its received target at a fixed rate rather than jumping. For
        // example, at 6 units per second and 60 fps, each frame moves 0.1.
        if (m_NetworkLookPosition != m_NetworkTargetLookPosition)
        {
            m_NetworkLookPosition = Vector3.MoveTowards(m_NetworkLookPosition, m_NetworkTargetLookPosition, Time.deltaTime * m_RemoteInterpolationMultiplayer * 3);
        }
        if (m_NetworkLookDirection != m_NetworkTargetLookDirection)
        {
            m_NetworkLookDirection = Vector3.MoveTowards(m_NetworkLookDirection, m_NetworkTargetLookDirection, Time.deltaTime * m_RemoteInterpolationMultiplayer * 3);
        }
        if (m_NetworkLookDirectionDistance != m_NetworkTargetLookDirectionDistance)
        {
            m_NetworkLookDirectionDistance = Mathf.MoveTowards(m_NetworkLookDirectionDistance, m_NetworkTargetLookDirectionDistance, Time.deltaTime * m_RemoteInterpolationMultiplayer * 3);
        }
        if (m_NetworkPitch != m_NetworkTargetPitch)
        {
            // MoveTowardsAngle takes the short way across 360/0, so pitch never spins the long way
            // round.
            m_NetworkPitch = Mathf.MoveTowardsAngle(m_NetworkPitch, m_NetworkTargetPitch, Time.deltaTime * m_RemoteInterpolationMultiplayer * 3);
        }
    }

    /// <summary>
    /// Called 10 times per second to sync the camera between the players.
    /// </summary>
    /// <param name="stream">The stream that contains the data.</param>
    /// <param name="info">The information about the PhotonView.</param>
    public void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
    {
        if (stream.IsWriting)
        {
            // All four flags are always sent. The value order that follows (distance, pitch,
            // position, direction) must match the read order below.
            stream.SendNext((byte)(TransformDirtyFlags.LookDirectionDistance | TransformDirtyFlags.Pitch | TransformDirtyFlags.LookPosition | TransformDirtyFlags.LookDirection));
            stream.SendNext(m_LookSource.LookDirectionDistance);
            stream.SendNext(m_LookSource.Pitch);
            stream.SendNext(m_LookSource.LookPosition(false));
            stream.SendNext(m_LookSource.LookDirection(false));
            return;
        }
        // Values are read back only for the flags that are set, in the same order they were
        // written.
        var dirtyFlags = (byte)stream.ReceiveNext();
        if ((dirtyFlags & (byte)TransformDirtyFlags.LookDirectionDistance) != 0)
        {
            var lookDirectionDistance = (float)stream.ReceiveNext();
            m_NetworkTargetLookDirectionDistance = lookDirectionDistance;
            // The first packet sets the current value directly, so nothing interpolates from the
            // default.
            if (!m_InitialSync)
            {
                m_NetworkLookDirectionDistance = lookDirectionDistance;
            }
        }
        if ((dirtyFlags & (byte)TransformDirtyFlags.Pitch) != 0)
        {
            var pitch = (float)stream.ReceiveNext();
            m_NetworkTargetPitch = pitch;
            if (!m_InitialSync)
            {
                m_NetworkPitch = pitch;
            }
        }
        if ((dirtyFlags & (byte)TransformDirtyFlags.LookPosition) != 0)
        {
            var lookPosition = (Vector3)stream.ReceiveNext();
            m_NetworkTargetLookPosition = lookPosition;
            if (!m_InitialSync)
            {
                m_NetworkLookPosition = lookPosition;
            }
        }
        if ((dirtyFlags & (byte)TransformDirtyFlags.LookDirection) != 0)
        {
            var lookDirection = (Vector3)stream.ReceiveNext();
            m_NetworkTargetLookDirection = lookDirection;
            if (!m_InitialSync)
            {
                m_NetworkLookDirection = lookDirection;
            }
        }
        // Set after the first packet; later packets only move the targets.
        m_InitialSync = true;
    }

    /// <summary>
    /// The object has been destroyed.
    /// </summary>
    public void OnDestroy()
    {
    }
}
