/*
 * PlayerDecalNumber shows a number as two atlas cells, the tens on the left projectors and the
 * ones on the right. Decals set it in their first frame, or, for the local player, on the verified
 * and spawn events.
 */
using CG.Events;
using CG.Game.Player;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;
using Xunit;

public class DecalTests
{
    static PlayerDecalNumber Decal(Player player) => Scene.Build<PlayerDecalNumber>(d =>
    {
        d.leftDecals = new[] { d.gameObject.AddComponent<DecalProjector>() };
        d.rightDecals = new[] { d.gameObject.AddComponent<DecalProjector>() };
        d.player = player;
    });

    [Fact]
    public void DecalShowsARandomNumberOrTheLocalPlayersOnceVerifiedAndSpawned()
    {
        var answered = new Player { id = 3 };
        answered.triggerHooks.Add(new TriggerHook());
        answered.triggerHooks[0].skins[3] = new Skin.Skin();
        var unanswered = new Player { id = 4 };
        unanswered.triggerHooks.Add(new TriggerHook());
        PlayerManager.local = new Player { id = 7 };
        // In the first frame only two decals get the 0.2 cell scale: the one without a player and
        // the one whose player has a skin at its own id.
        var decals = new[] { Decal(null), Decal(answered), Decal(unanswered), Decal(PlayerManager.local) };

        MonoBehaviour.RunFrame(0.1f);
        Assert.Equal(new Vector2(0.2f, 0.2f), decals[0].leftDecals[0].uvScale);
        Assert.Equal(new Vector2(0.2f, 0.2f), decals[1].leftDecals[0].uvScale);
        Assert.Equal(default(Vector2), decals[2].leftDecals[0].uvScale);
        Assert.Equal(default(Vector2), decals[3].leftDecals[0].uvScale);

        // The atlas asserts below fit column d % 5 and row 4 - d / 5, at 0.2 per cell. So local id
        // 7 gives cell (2, 3) and a bias of (0.4, 0.6).
        EventBus<IndividualVerified>.Publish(PlayerManager.local);
        Assert.Equal(new Vector2(0.4f, 0.6f), decals[3].rightDecals[0].uvBias);

        PlayerManager.local.id = 58;
        // The spawn event rereads the id: 58 has ones digit 8, which is cell (3, 3).
        EventBus<ActorSpawnEvent>.Publish();
        Assert.Equal(new Vector2(0.6f, 0.6f), decals[3].rightDecals[0].uvBias);
    }

    [Fact]
    public void NumbersMapToTheirTensAndOnesInTheAtlas()
    {
        var decal = Decal(null);

        Assert.Equal(new Vector2(4f, 4f), decal.GetIntPositionInAtlas(4));
        Assert.Equal(new Vector2(0f, 3f), decal.GetIntPositionInAtlas(5));

        // 37 puts tens 3 at cell (3, 4) on the left and ones 7 at (2, 3) on the right.
        decal.SetActorDecalNumber(37);
        Assert.Equal(new Vector2(0.6f, 0.8f), decal.leftDecals[0].uvBias);
        Assert.Equal(new Vector2(0.4f, 0.6f), decal.rightDecals[0].uvBias);
    }
}
