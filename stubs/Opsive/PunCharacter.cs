// Stand-in for Opsive's PUN add-on PunCharacter: sends an ability's active state to the other copies of the character, and the active ones to a player who joins.
using Opsive.UltimateCharacterController.Character;
using Opsive.UltimateCharacterController.Character.Abilities;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;

namespace Opsive.UltimateCharacterController.AddOns.Multiplayer.PhotonPun.Character
{
    public class PunCharacter : MonoBehaviour
    {
        public PhotonView m_NetworkView;
        public UltimateCharacterLocomotion m_CharacterLocomotion;
        public bool m_IsActiveObject;

        public void Awake()
        {
            m_NetworkView = GetComponent<PhotonView>();
            m_CharacterLocomotion = GetComponent<UltimateCharacterLocomotion>();
            m_IsActiveObject = m_NetworkView.IsMine;
        }

        public virtual void OnPlayerEnteredRoom(Player player, GameObject character)
        {
            foreach (var ability in m_CharacterLocomotion.Abilities)
                if (ability.IsActive) m_NetworkView.RPC("AbilityActiveRPC", player, ability.Index, true);
        }

        public virtual void OnAbilityActive(Ability ability, bool active)
        {
            if (m_IsActiveObject)
                m_NetworkView.RPC("AbilityActiveRPC", RpcTarget.Others, ability.Index, active);
        }

        [PunRPC]
        public void AbilityActiveRPC(int abilityIndex, bool active)
        {
            m_CharacterLocomotion.Abilities[abilityIndex].IsActive = active;
        }
    }
}
