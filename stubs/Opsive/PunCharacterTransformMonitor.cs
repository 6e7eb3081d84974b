// Stand-in for Opsive's PUN add-on PunCharacterTransformMonitor: sends the position, and a remote copy jumps to one beyond the teleport distance.
using Opsive.UltimateCharacterController.Character;
using Photon.Pun;
using UnityEngine;

namespace Opsive.UltimateCharacterController.AddOns.Multiplayer.PhotonPun.Character
{
    public class PunCharacterTransformMonitor : MonoBehaviour, IPunObservable
    {
        public GameObject m_GameObject;
        public UltimateCharacterLocomotion m_CharacterLocomotion;
        public float m_TeleportDistance;

        public virtual void Awake()
        {
            m_GameObject = gameObject;
            m_CharacterLocomotion = GetComponent<UltimateCharacterLocomotion>();
        }

        public virtual void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
        {
            if (stream.IsWriting)
            {
                // Only the position is sent here; Opsive's monitor also sends rotation.
                stream.SendNext(transform.position);
                return;
            }
            var position = (Vector3)stream.ReceiveNext();
            if ((position - transform.position).sqrMagnitude > m_TeleportDistance)
                transform.position = position;
        }
    }
}
