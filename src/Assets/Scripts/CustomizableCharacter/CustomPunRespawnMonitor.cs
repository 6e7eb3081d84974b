/*
 * Caches the object's PhotonView in Awake, which must run before Respawn; Respawn asks Photon to
 * invoke RespawnRPC on every client in the room, the sender included.
 */
using UnityEngine;
using Opsive.UltimateCharacterController.AddOns.Multiplayer.PhotonPun;
using Opsive.UltimateCharacterController.Character.Abilities;
using Photon.Pun;
using Photon.Realtime;


/// <summary>
/// Respawn is handled by a custom cloud function
/// </summary>
public class CustomPunRespawnMonitor : MonoBehaviour
{
    public PhotonView _photonView;

    public void Awake()
    {
        _photonView = GetComponent<PhotonView>();
    }
    public void Respawn()
    {
        _photonView.RPC("RespawnRPC", RpcTarget.All);
    }

    [PunRPC]
    public void RespawnRPC()
    {
    }
}
