/*
 * Extends the Photon character so that abilities carrying extended start data are synchronized
 * together with that data. For each such ability, a player joining the room is sent either a start
 * call with the ability's data or an inactive state. Local activations of such abilities go to the
 * other clients through a custom message in place of the base one. The receiving RPCs look
 * abilities up by index and ignore indexes past the local ability array.
 */
using UnityEngine;
using Opsive.UltimateCharacterController.AddOns.Multiplayer.PhotonPun.Character;
using Opsive.UltimateCharacterController.Character;
using Opsive.UltimateCharacterController.Character.Abilities;
using Opsive.UltimateCharacterController.Character.MovementTypes;
using CG.Client.Player;
using CG.Game;
using Photon.Pun;
using CG.Network.SPUN;
using Photon.Realtime;
using CG.Client.Skin;
using PlayFab.ClientModels;
using System;

/// <summary>
/// override character rpc calls
/// </summary>
public class CustomPunCharacter : PunCharacter
{
    public override void OnPlayerEnteredRoom(Photon.Realtime.Player player, GameObject character)
    {
        base.OnPlayerEnteredRoom(player, character);
        m_NetworkView.RefreshRpcMonoBehaviourCache();

        // Keep track of all of the abilities and attachments which need to start with extra data.
        var activatableAbilities = m_CharacterLocomotion.Abilities;
        // The loop index is the ability's position in Abilities, which the receiver uses to find
        // the same ability.
        for (int i = 0; i < activatableAbilities.Length; ++i)
        {
            if (!activatableAbilities[i].HasExtendedStartData) continue;

            if (activatableAbilities[i].IsActive)
            {
                var extendedStartData = activatableAbilities[i].ExtendedStartData;
                // An active ability with no extended data sends nothing to the newcomer.
                if (extendedStartData == null) continue;

                object[] extendedStartObjectArray = new object[extendedStartData.Length];
                // Copies into an object array, boxing each element, for the RPC payload; the
                // receiver hands it to ConvertUtility.ArrayToSByteArray.
                Array.Copy(extendedStartData, extendedStartObjectArray, extendedStartData.Length);

                var startData = activatableAbilities[i].StartData;
                if (startData != null)
                {
                    object[] startObjectArray = new object[startData.Length];
                    Array.Copy(startData, startObjectArray, startData.Length);
                    // Targets only the joining player.
                    m_NetworkView.RPC("ExtendedStartAbilityRPC", player, i, startObjectArray, extendedStartObjectArray);
                }
                else
                    m_NetworkView.RPC("ExtendedStartAbilityRPC", player, i, null, extendedStartObjectArray);
            }
            else
                m_NetworkView.RPC("OnExtendedStartAbilityActiveRPC", player, i, false, null);
        }
    }

    [PunRPC]
    public void ExtendedStartAbilityRPC(int abilityIndex, object[] startData, object[] extendedStartData)
    {
        // Out-of-range indexes are dropped silently, e.g. index 5 when there are five abilities.
        if (m_CharacterLocomotion.Abilities.Length <= abilityIndex) return;
        m_CharacterLocomotion.Abilities[abilityIndex].StartAbilityFromNetwork();
        // Starts the ability first, then applies the start data as ints and the extended data as
        // sbytes.
        m_CharacterLocomotion.Abilities[abilityIndex].ExtendedStartFromNetwork(ConvertUtility.ArrayToIntArray(startData), ConvertUtility.ArrayToSByteArray(extendedStartData));
    }

    /// <summary>
    /// A new ability has been activated or deactivated.
    /// </summary>
    /// <param name="ability">The ability which was activated or deactivated.</param>
    /// <param name="active">Was the ability activated?</param>
    public override void OnAbilityActive(Ability ability, bool active)
    {
        // Only send the event if the local player is the active object. Otherwise the indexes will not match (items may not have the same index).
        if (m_IsActiveObject)
        {
            // Returning without the base call replaces its message for these abilities; with null
            // extended data nothing is sent at all.
            if (ability.HasExtendedStartData)
            {
                var extendedStartData = ability.ExtendedStartData;
                if (extendedStartData == null) return;

                object[] extendedStartObjectArray = new object[extendedStartData.Length];
                Array.Copy(extendedStartData, extendedStartObjectArray, extendedStartData.Length);

                m_NetworkView.RPC("OnExtendedStartAbilityActiveRPC", RpcTarget.Others, ability.Index, active, extendedStartObjectArray);
                return;
            }
        }
        base.OnAbilityActive(ability, active);
    }

    [PunRPC]
    public void OnExtendedStartAbilityActiveRPC(int abilityIndex, bool active, object[] extendedStartData)
    {
        if (m_CharacterLocomotion.Abilities.Length <= abilityIndex) return;
        // Extended data applies only on activation, and it is applied before IsActive changes.
        if (active && extendedStartData != null)
            m_CharacterLocomotion.Abilities[abilityIndex].ExtendedStartFromNetwork(null, ConvertUtility.ArrayToSByteArray(extendedStartData));
        m_CharacterLocomotion.Abilities[abilityIndex].IsActive = active;
    }  
}
