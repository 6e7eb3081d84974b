/*
 * Runs ten numbered checks of game components and prints what each one shows. Every check builds
 * its objects through Build, which fills the fields of a component on an inactive GameObject
 * before activating it, as a scene load would. It then drives those objects with events, network
 * streams or frames from MonoBehaviour.RunFrame, and writes one line per check. The checks share
 * static state, namely the EventBus handlers, PlayerManager.local and the Time values set each
 * frame. Check 3 also reuses the visuals and trail built in check 2, so the checks must run in
 * this order.
 */
using System;
using System.Linq;
using CG.Client.Ship.Views;
using CG.Client.Skin;
using CG.Events;
using CG.Game.Player;
using FMODUnity;
using Opsive.UltimateCharacterController.Character;
using Opsive.UltimateCharacterController.Character.Abilities;
using Photon.Pun;
using ResourceAssets;
using TMPro;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

/// <summary>
/// Plays the host's part: builds one scene as a scene file would, plays the other game systems and runs frames
/// </summary>
public static class Program
{
    /// <summary>
    /// Counts calls to RespawnRPC so that check 7 can tell how many of the two objects sharing
    /// ViewID 2001 received the respawn.
    /// </summary>
    public class RespawnProbe : MonoBehaviour
    {
        public int respawns;

        [PunRPC]
        public void RespawnRPC() => respawns++;
    }

    public static void Main()
    {
        var shoulder = ScriptableObject.CreateInstance<ShoulderCosmetic>();
        // This is set through the field so that the print shows whether the HiddenItem property
        // seen through IMeshCosmetic follows it. The helmet and suit keep their defaults.
        shoulder.hiddenItem = true;
        var pattern = ScriptableObject.CreateInstance<ArmorPatternCosmetic>();
        pattern.PatternTexture = new Texture2D(64, 32);
        var cosmetics = new IMeshCosmetic[] { ScriptableObject.CreateInstance<HelmetCosmetic>(), shoulder, ScriptableObject.CreateInstance<SuitCosmetic>() };
        // Prints each cosmetic's type, mesh count and hidden flag, then the width of the texture
        // behind the pattern's icon sprite. The stub Sprite.Create keeps the texture it is given.
        Console.WriteLine($"1. Cosmetics: {string.Join(", ", cosmetics.Select(c => $"{c.GetType().Name} {c.Mesh.Count} mesh hidden {c.HiddenItem}"))}; icon {ArmorPatternCosmetic.Icon(pattern).texture.width} wide");

        // A white scheme with the "Plain" trail, used only later as the shop preview.
        var standard = Scheme(new Color(1f, 1f, 1f), Trail("Plain"));
        var pilot = new Photon.Realtime.Player();
        // The properties hold guids, not assets. CreateInstance ran Awake, which registered each
        // asset with GlobalGameData, which is where a lookup by guid would find them.
        pilot.CustomProperties[PlayerPreferenceKey.JetpackTrail] = Trail("Comet").guid;
        // Only the scheme's guid is kept. The PlayerJetpackDef around it is discarded, so its null
        // trail never reaches the player.
        pilot.CustomProperties[PlayerPreferenceKey.Color] = Scheme(new Color(0.8f, 0.1f, 0.1f), null).colorScheme;
        var trail = Build<PlayerJetpackTrail>(t =>
        {
            t.player = new ValueHolder<Photon.Realtime.Player> { Value = pilot };
            // Added inside the setup action, so the renderer already exists when the component is
            // activated.
            t.trailRenderer = t.gameObject.AddComponent<TrailRenderer>();
        });
        var visuals = Build<JetpackVisualsController>(v => v.renderers = new[] { v.gameObject.AddComponent<Renderer>() });
        visuals.LoadPlayerData(pilot);
        // The stub Material gives RGBA(0.00, 0.00, 0.00, 0.00) for an id never set, so this shows
        // whether LoadPlayerData wrote a primary colour.
        var loaded = $"{visuals.renderers[0].material.GetColor(JetpackVisualsController.PrimaryColorShaderID)}, trail {trail.trailDef.name} {trail.trailRenderer.startColor}";
        visuals.SetAsPreview(standard);
        Console.WriteLine($"2. Jetpack colours: pilot {loaded}; preview {visuals.renderers[0].material.GetColor(JetpackVisualsController.PrimaryColorShaderID)}");

        // Reloads the pilot's data so that check 3 starts from the pilot's colours rather than the
        // white preview.
        visuals.LoadPlayerData(pilot);
        var holder = new GameObject("DiodeHolder").transform;
        // Starts at (1, 1, 1), so the position printed after SetAsPreview shows whether the
        // diode's parent was moved.
        holder.localPosition = Vector3.one;
        var animation = Build<JetpackAnimationController>(a =>
        {
            // The Animator is added before activation so that it is present for the Animators read
            // in the print.
            a.gameObject.AddComponent<Animator>();
            a.diode = a.gameObject.AddComponent<Diode>();
            a.diode.VisualController = Build<DiodeVisualController>(d => d.transform.SetParent(holder));
            a.jetpackVisualsController = visuals;
            a.flyJetpackAbility = new FlyJetpack { thruster = new Ability { IsActive = true } };
            a.thrusterAnimationTransitionSpeed = 4f;
        });
        animation.flyJetpackAbility.IsActive = true;
        var flying = $"trail on {trail.trailRenderer.emitting}";
        // Three frames of 0.1 s each, 0.3 s in all, each followed by one AnimationUpdate with the
        // same arguments.
        for (var i = 0; i < 3; i++)
        {
            MonoBehaviour.RunFrame(0.1f);
            animation.AnimationUpdate(new Vector3(0f, 1f, 1f), true);
        }
        flying += $", intensity {animation.Animators[0].GetFloat(AnimatorController.IntensityAnimId):F2}, ribbon {trail.trailRenderer.widthMultiplier:F2}, diode {animation.diode.VisualController.LightsController.IsActive}";
        // Thrust is turned off, then the preview is set, and one more frame runs before the trail
        // and diode are read.
        animation.flyJetpackAbility.IsActive = false;
        animation.SetAsPreview();
        MonoBehaviour.RunFrame(0.1f);
        Console.WriteLine($"3. Jetpack animation: {flying}; off, trail on {trail.trailRenderer.emitting}; preview, diode at {holder.localPosition}, thrust {animation.ThrusterAnimationSpeed}");

        var remote = new Player { id = 42 };
        remote.triggerHooks.Add(new TriggerHook());
        // The hook holds a skin for id 42, the remote player's id, and none for the local id 7.
        remote.triggerHooks[0].skins[42] = new Skin.Skin();
        PlayerManager.local = new Player { id = 7 };
        // The order fixes the indexes: 0 has no player, 1 is the remote player and 2 is the local
        // player.
        var decals = new[] { null, remote, PlayerManager.local }.Select(p => Build<PlayerDecalNumber>(d =>
        {
            d.leftDecals = new[] { d.gameObject.AddComponent<DecalProjector>() };
            d.rightDecals = new[] { d.gameObject.AddComponent<DecalProjector>() };
            d.player = p;
        })).ToArray();
        MonoBehaviour.RunFrame(0.1f);
        var shown = $"no player {Number(decals[0])}, remote {Number(decals[1])}";
        // Publish is the combined delegate of the current handlers. With no subscriber it would be
        // null, and this call would throw.
        EventBus<IndividualVerified>.Publish(PlayerManager.local);
        shown += $", local 7 verified {Number(decals[2])}";
        // The local id changes to 58 before the spawn event, so the last reading shows whether the
        // decal follows the new id.
        PlayerManager.local.id = 58;
        EventBus<ActorSpawnEvent>.Publish();
        Console.WriteLine($"4. Decal uv bias (tens/ones): {shown}, spawned as 58 {Number(decals[2])}");

        // Both characters get ViewID 1001, so they act as two copies of one networked character.
        // Only this one has IsMine.
        var local = Character(true);
        var copy = Character(false).m_CharacterLocomotion.Abilities;
        var jetpack = local.m_CharacterLocomotion.Abilities[1];
        jetpack.IsActive = true;
        // Start data is set by hand, so the print shows whether it reaches the copy along with the
        // active flag.
        jetpack.StartData = new[] { 10, 20 };
        jetpack.ExtendedStartData = new sbyte[] { 3, -1 };
        local.OnPlayerEnteredRoom(new Photon.Realtime.Player(), local.gameObject);
        var entered = $"copy's jetpack {copy[1].IsActive} with {string.Join(",", copy[1].StartData)} | {string.Join(",", copy[1].ExtendedStartData)}";
        // The jetpack is turned off and the walk ability on. Only a character whose
        // m_IsActiveObject is set sends these in the stub base class.
        local.OnAbilityActive(jetpack, false);
        local.OnAbilityActive(local.m_CharacterLocomotion.Abilities[0], true);
        Console.WriteLine($"5. Ability sync: {entered}; then jetpack {copy[1].IsActive}, walk {copy[0].IsActive}");

        var look = Build<CustomPunLookSource>(l =>
        {
            l.gameObject.AddComponent<UltimateCharacterLocomotion>();
            l.m_RemoteInterpolationMultiplayer = 2f;
        });
        MonoBehaviour.RunFrame(0.1f);
        // Both streams are read-side. ReceiveNext returns the given values in order, and the
        // second update carries one float fewer than the first.
        look.OnPhotonSerializeView(new PhotonStream(false, (byte)3, 4f, 10f), new PhotonMessageInfo());
        look.OnPhotonSerializeView(new PhotonStream(false, (byte)2, 40f), new PhotonMessageInfo());
        // One 0.5 s frame between receiving and reading, so the printed pitch shows how far it
        // moved toward 40 in that time.
        MonoBehaviour.RunFrame(0.5f);
        Console.WriteLine($"6. Look source: distance {look.LookDirectionDistance}, pitch {look.Pitch} toward 40, direction {look.LookDirection(false)}");

        var probes = Enumerable.Range(0, 2).Select(i => Build<RespawnProbe>(p =>
        {
            // Both probes share ViewID 2001, so a respawn RPC sent from the first can reach both.
            p.gameObject.AddComponent<PhotonView>().ViewID = 2001;
            p.gameObject.AddComponent<CustomPunRespawnMonitor>();
        })).ToArray();
        probes[0].GetComponent<CustomPunRespawnMonitor>().Respawn();
        Console.WriteLine($"7. Respawn: RespawnRPC reached {probes.Count(p => p.respawns == 1)} of 2 copies");

        var monitor = Build<CustomPunCharacterTransformMonitor>(m =>
        {
            m.gameObject.AddComponent<CapsuleCollider>().height = 2f;
            // Only the first ability has fixed update enabled, so the printed count tells whether
            // the monitor picked out just that one.
            m.gameObject.AddComponent<UltimateCharacterLocomotion>().Abilities = new[] { new Ability { FixedUpdateEnabled = true }, new Ability() };
        });
        // A write stream that collects what SendNext is given; ToArray()[0] is the first value
        // sent.
        var sent = new PhotonStream(true);
        monitor.OnPhotonSerializeView(sent, new PhotonMessageInfo());
        // If the stub base class reads this, the jump happens only when the squared distance to
        // (1, 1, 1) exceeds m_TeleportDistance. From the origin that squared distance is 3.
        monitor.OnPhotonSerializeView(new PhotonStream(false, Vector3.one), new PhotonMessageInfo());
        Console.WriteLine($"8. Transform monitor: teleport distance {monitor.m_TeleportDistance:F2}, {monitor.fixedUpdatedAbilities.Count} fixed-update ability, sent {sent.ToArray()[0]}, jumped to {monitor.transform.position}");

        var visualiser = Build<HUD_PiPAudioVisualiser>(v =>
        {
            v.amnVisual = 5;
            v.pictureRoot = new GameObject("Picture");
            v.visualGizmoPrefab = new GameObject("Gizmo");
            v.visualGizmoPrefab.AddComponent<RectTransform>();
            v.visualModifier = 4f;
            // Under the stub's straight-line curve, Evaluate(0.05) gives 0.5, Evaluate(0.15) gives
            // 0.75, and any time past 0.2 gives 0.5.
            v.waveCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.1f, 1f), new Keyframe(0.2f, 0.5f));
        });
        MonoBehaviour.RunFrame(0.1f);
        // Speech starts between two 0.1 s frames, and a third frame follows OnCompleted before the
        // last reading.
        visualiser.OnSpeakerEvent("intro", 0);
        MonoBehaviour.RunFrame(0.1f);
        var wave = $"wave {string.Join(" ", visualiser.visualScale)}, scales {Scales(visualiser)}";
        visualiser.OnCompleted();
        MonoBehaviour.RunFrame(0.1f);
        Console.WriteLine($"9. PiP audio visualiser: {visualiser.visualList.Length} gizmos; speaking, {wave}; completed, wave {string.Join(" ", visualiser.visualScale)}, scales {Scales(visualiser)}");

        var warning = Build<HUD_QuickWarning>(w =>
        {
            w.warningRoot = new GameObject("WarningRoot");
            w.warningText = w.warningRoot.AddComponent<TextMeshProUGUI>();
            // The root starts hidden, so the print shows whether the warning event activated it.
            w.warningRoot.SetActive(false);
            w.quickWarning = w.gameObject.AddComponent<StudioEventEmitter>();
            w.duration = 1f;
        });
        EventBus<ShowQuickWarningEvent>.Publish("Hull breach");
        var warned = $"'{warning.warningText.text}' shown {warning.warningRoot.activeSelf}, sound {warning.quickWarning.IsPlaying()}";
        // A 1.1 s frame is longer than the 1 s duration, so the warning should have had time to
        // hide again.
        MonoBehaviour.RunFrame(1.1f);
        Console.WriteLine($"10. Quick warning: {warned}; a second later shown {warning.warningRoot.activeSelf}");
    }

    // A scene object: made inactive, its serialized fields set, then activated
    static T Build<T>(Action<T> serialize) where T : Component, new()
    {
        var gameObject = new GameObject(typeof(T).Name);
        // This mirrors Unity, where a component on an inactive object is not woken until the
        // object is activated. As a result, its fields are already set when it wakes.
        gameObject.SetActive(false);
        var component = gameObject.AddComponent<T>();
        serialize(component);
        gameObject.SetActive(true);
        return component;
    }

    static PlayerJetpackTrailDef Trail(string name)
    {
        var trail = ScriptableObject.CreateInstance<PlayerJetpackTrailDef>();
        // The name is set after CreateInstance has run Awake and registered the asset, so
        // registration sees the asset unnamed.
        trail.name = name;
        trail.width = 0.5f;
        return trail;
    }

    // A colour scheme, and a jetpack definition with it for the shop's preview
    static PlayerJetpackDef Scheme(Color primary, PlayerJetpackTrailDef trail)
    {
        var scheme = ScriptableObject.CreateInstance<ColorScheme>();
        scheme.primary.material = new Material { color = primary };
        // Secondary and tertiary share one Material, so changing one changes the other.
        scheme.secondary.material = scheme.tertiary.material = new Material();
        var jetpack = ScriptableObject.CreateInstance<PlayerJetpackDef>();
        // Stores the scheme's GUIDUnion object itself, not a copy of its value.
        jetpack.colorScheme = scheme.guid;
        jetpack.trail = trail;
        return jetpack;
    }

    static string Scales(HUD_PiPAudioVisualiser visualiser) => string.Join(" ", visualiser.visualList.Select(v => v.localScale.x.ToString("F2")));

    static string Number(PlayerDecalNumber decal) => $"{decal.leftDecals[0].uvBias}/{decal.rightDecals[0].uvBias}";

    static CustomPunCharacter Character(bool isMine) => Build<CustomPunCharacter>(c =>
    {
        c.gameObject.AddComponent<UltimateCharacterLocomotion>().Abilities = new Ability[] { new Ability(), new FlyJetpack { HasExtendedStartData = true } };
        var view = c.gameObject.AddComponent<PhotonView>();
        view.ViewID = 1001;
        // Set during setup so that it is already in place when the stub PunCharacter's Awake
        // copies IsMine into m_IsActiveObject, once.
        view.IsMine = isMine;
    });
}
