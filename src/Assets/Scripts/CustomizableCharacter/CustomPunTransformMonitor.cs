using System.Collections.Generic;
using UnityEngine;
using Opsive.Shared.Game;
using Opsive.UltimateCharacterController.AddOns.Multiplayer.PhotonPun.Character;
using Opsive.UltimateCharacterController.Character;
using Photon.Pun;
using Opsive.UltimateCharacterController.Character.Abilities;

/// <summary>
/// Missing owner/active check
/// </summary>
public class CustomPunCharacterTransformMonitor :  PunCharacterTransformMonitor
{
    public List<Ability> fixedUpdatedAbilities = new List<Ability>();

    /// <summary>
    /// Initialize the default values.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        // Determine how far away the remote player should be before immediately teleporting rather then smoothly moving.
        var capsuleCollider = m_GameObject.GetCachedComponent<CapsuleCollider>();
        // Uses 35% of the capsule height, kept within 0.5 to 1. A height of 2 gives 0.7, a height
        // of 1 gives 0.5, and a height of 4 gives 1.
        m_TeleportDistance = Mathf.Clamp(capsuleCollider.height * 0.35f, 0.5f, 1f);
        // Stored squared, e.g. 0.7 becomes 0.49, so it must be compared against a squared
        // distance.
        m_TeleportDistance = m_TeleportDistance * m_TeleportDistance;

        // The fixed-update abilities are gathered once here; abilities added after Awake are not
        // ticked.
        for (int i = 0; i < m_CharacterLocomotion.Abilities.Length; ++i)
        {
            if (m_CharacterLocomotion.Abilities[i].IsFixedUpdateEnabled())
            {
                fixedUpdatedAbilities.Add(m_CharacterLocomotion.Abilities[i]);
            }
        }
    }

    /// <summary>
    /// Might be needed since custom update loop is needed fo sure
    /// </summary>
    public void FixedUpdate()
    {
        for (int i = 0; i < fixedUpdatedAbilities.Count; ++i)
        {
            // Ticks each collected ability once per physics step.
            fixedUpdatedAbilities[i].FixedUpdate();
        }
    }
    
    /// <summary>
    /// This post processing missing owner check
    /// </summary>
    public override void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
    {
        // Base serialization runs first, so the stream layout matches the base class.
        base.OnPhotonSerializeView(stream, info);

        Debug.Log("needs a network check so that it works for the owner");
    }
}
