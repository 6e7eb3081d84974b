/*
 * CustomPunLookSource syncs look values over Photon. A leading flag byte says which values follow;
 * the first sync sets them at once, and later ones become targets approached over frames. An owner
 * writes its active look source's flags and values back in the same order. A look source made its
 * own target is refused with a logged message.
 */
using System;
using System.IO;
using Opsive.UltimateCharacterController.Character;
using Photon.Pun;
using UnityEngine;
using Xunit;

public class LookSourceTests
{
    static CustomPunLookSource LookSource() => Scene.Build<CustomPunLookSource>(l =>
    {
        l.gameObject.AddComponent<UltimateCharacterLocomotion>();
        l.m_RemoteInterpolationMultiplayer = 2f;
    });

    /// <summary>
    /// Feeds values as if received, through a reading stream preloaded with a flag byte and the
    /// values it announces.
    /// </summary>
    static void Sync(CustomPunLookSource look, params object[] values) => look.OnPhotonSerializeView(new PhotonStream(false, values), new PhotonMessageInfo());

    [Fact]
    public void LookSourceMovesTowardTheSyncedValues()
    {
        var look = LookSource();
        look.transform.forward = new Vector3(1f, 0f, 0f);
        var owner = LookSource();
        // The owner's locomotion uses look as its active look source, so the owner writes look's
        // state.
        owner.m_CharacterLocomotion.ActiveLookSource = look;
        MonoBehaviour.RunFrame(0.1f);

        // Flag 15 carries all four values in bit order: 1 distance, 2 pitch, 4 position, 8
        // direction. The second sync, flag 2, carries only pitch 40.
        Sync(look, (byte)15, 4f, 10f, new Vector3(1f, 2f, 3f), new Vector3(0f, 0f, 1f));
        Sync(look, (byte)2, 40f);
        MonoBehaviour.RunFrame(0.5f);

        Assert.Equal(4f, look.LookDirectionDistance);
        Assert.Equal(13f, look.Pitch, 3);
        Assert.Equal(new Vector3(1f, 0f, 0f), look.LookDirection(false));

        var sent = new PhotonStream(true);
        owner.OnPhotonSerializeView(sent, new PhotonMessageInfo());
        // The direction sent is the look transform's forward, not the synced direction.
        Assert.Equal(new object[] { (byte)15, 4f, look.Pitch, new Vector3(1f, 2f, 3f), new Vector3(1f, 0f, 0f) }, sent.ToArray());
    }

    [Fact]
    public void LookSourceReadsOnlyFlaggedValuesSetsOnlyTheFirstAtOnceAndRefusesItself()
    {
        var look = LookSource();
        look.m_CharacterLocomotion.ActiveLookSource = look;
        var log = new StringWriter();
        Console.SetOut(log);
        MonoBehaviour.RunFrame(0.1f);
        Assert.Null(look.m_LookSource);
        Assert.Contains("infinite loop", log.ToString());

        Sync(look, (byte)4, new Vector3(1f, 2f, 3f));
        Assert.Equal(new Vector3(1f, 2f, 3f), look.m_NetworkLookPosition);
        Assert.Equal(0f, look.Pitch);

        // Only the first sync applies at once, so flag 9's distance and direction land in the
        // network targets.
        Sync(look, (byte)9, 6f, new Vector3(0f, 1f, 0f));
        Assert.Equal(0f, look.LookDirectionDistance);
        Assert.Equal(6f, look.m_NetworkTargetLookDirectionDistance);
        Assert.Equal(new Vector3(0f, 1f, 0f), look.m_NetworkTargetLookDirection);
    }
}
