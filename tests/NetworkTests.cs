/*
 * CustomPunCharacter sends ability states and start data to another copy with the same view id,
 * and its RPCs ignore out-of-range ability indexes. CustomPunRespawnMonitor's Respawn runs
 * RespawnRPC on every object sharing the view id. CustomPunCharacterTransformMonitor gives a
 * teleport distance and its fixed-update abilities once it serializes.
 */
using System.Linq;
using Opsive.UltimateCharacterController.Character;
using Opsive.UltimateCharacterController.Character.Abilities;
using Photon.Pun;
using UnityEngine;
using Xunit;

public class NetworkTests
{
    /// <summary>
    /// Counts RespawnRPC calls so the test can tell which objects received the respawn.
    /// </summary>
    public class RespawnProbe : MonoBehaviour
    {
        public int respawns;

        [PunRPC]
        public void RespawnRPC() => respawns++;
    }

    /// <summary>
    /// Each character has two abilities, the second a FlyJetpack with extended start data, plus a
    /// PhotonView whose id and ownership decide which copy sends.
    /// </summary>
    static CustomPunCharacter Character(int viewId, bool isMine) => Scene.Build<CustomPunCharacter>(c =>
    {
        c.gameObject.AddComponent<UltimateCharacterLocomotion>().Abilities = new Ability[] { new Ability(), new FlyJetpack { HasExtendedStartData = true } };
        var view = c.gameObject.AddComponent<PhotonView>();
        view.ViewID = viewId;
        view.IsMine = isMine;
    });

    [Fact]
    public void AbilityStatesReachTheOtherCopy()
    {
        var local = Character(11, true);
        // Same view id, not owned: this is the remote copy whose abilities should mirror the local
        // one's.
        var copy = Character(11, false).m_CharacterLocomotion.Abilities;
        var jetpack = local.m_CharacterLocomotion.Abilities[1];
        jetpack.IsActive = true;
        local.m_CharacterLocomotion.Abilities[0].IsActive = true;
        jetpack.StartData = new[] { 10, 20 };
        jetpack.ExtendedStartData = new sbyte[] { 3, -1 };

        // A player joining makes the local character send its active abilities with their start
        // data.
        local.OnPlayerEnteredRoom(new Photon.Realtime.Player(), local.gameObject);
        Assert.True(copy[0].IsActive);
        Assert.True(copy[1].IsActive);
        Assert.Equal(new[] { 10, 20 }, copy[1].StartData);
        Assert.Equal(new sbyte[] { 3, -1 }, copy[1].ExtendedStartData);

        local.OnAbilityActive(jetpack, false);
        local.OnAbilityActive(local.m_CharacterLocomotion.Abilities[0], false);
        Assert.False(copy[1].IsActive);
        Assert.False(copy[0].IsActive);
    }

    [Fact]
    public void RpcsIgnoreAnAbilityIndexOutOfRange()
    {
        var copy = Character(12, false);

        // Index 2 is past both abilities, so neither RPC may activate anything.
        copy.ExtendedStartAbilityRPC(2, null, new object[] { (sbyte)1 });
        copy.OnExtendedStartAbilityActiveRPC(2, true, new object[] { (sbyte)1 });

        Assert.All(copy.m_CharacterLocomotion.Abilities, a => Assert.False(a.IsActive));
    }

    [Fact]
    public void RespawnReachesEveryCopy()
    {
        // Both probes share view id 13, standing for one object's copies on two clients.
        var probes = Enumerable.Range(0, 2).Select(i => Scene.Build<RespawnProbe>(p =>
        {
            p.gameObject.AddComponent<PhotonView>().ViewID = 13;
            p.gameObject.AddComponent<CustomPunRespawnMonitor>();
        })).ToArray();

        probes[1].GetComponent<CustomPunRespawnMonitor>().Respawn();

        Assert.All(probes, p => Assert.Equal(1, p.respawns));
    }

    [Fact]
    public void TransformMonitorTakesItsTeleportDistanceAndFixedUpdateAbilities()
    {
        // Only this second ability has fixed update enabled, so it alone should be listed.
        var fixedUpdated = new Ability { FixedUpdateEnabled = true };
        var monitor = Scene.Build<CustomPunCharacterTransformMonitor>(m =>
        {
            m.gameObject.AddComponent<CapsuleCollider>().height = 2f;
            m.gameObject.AddComponent<UltimateCharacterLocomotion>().Abilities = new[] { new Ability(), fixedUpdated };
            m.transform.position = new Vector3(1f, 0f, 2f);
        });
        var sent = new PhotonStream(true);

        monitor.OnPhotonSerializeView(sent, new PhotonMessageInfo());

        // The teleport distance is asserted to three places for a capsule of height 2.
        Assert.Equal(0.49f, monitor.m_TeleportDistance, 3);
        Assert.Equal(new[] { fixedUpdated }, monitor.fixedUpdatedAbilities);
        // The first value written is the position.
        Assert.Equal(new Vector3(1f, 0f, 2f), sent.ToArray()[0]);
    }
}
