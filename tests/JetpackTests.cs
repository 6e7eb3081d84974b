/*
 * JetpackVisualsController colours its renderers and the matching player's trail from the scheme
 * and trail definition that a Photon player's properties name by guid, and a preview definition
 * overrides them. JetpackAnimationController turns the FlyJetpack ability's state into trail
 * emission, animator intensity, trail width and diode lights.
 */
using System;
using System.IO;
using CG.Client.Ship.Views;
using Opsive.UltimateCharacterController.Character.Abilities;
using ResourceAssets;
using UnityEngine;
using Xunit;

public class JetpackTests
{
    readonly Color red = new Color(1f, 0f, 0f);
    readonly PlayerJetpackTrailDef trailDef = ScriptableObject.CreateInstance<PlayerJetpackTrailDef>();
    readonly Photon.Realtime.Player pilot = new Photon.Realtime.Player();

    /// <summary>
    /// xUnit builds a new instance per test, so each test gets a fresh red scheme and a 0.5-wide
    /// trail definition registered on the pilot.
    /// </summary>
    public JetpackTests()
    {
        var scheme = Scheme(red);
        trailDef.width = 0.5f;
        // The properties carry the assets' guids, so LoadPlayerData has to resolve them back to
        // these same assets.
        pilot.CustomProperties[PlayerPreferenceKey.Color] = scheme.guid;
        pilot.CustomProperties[PlayerPreferenceKey.JetpackTrail] = trailDef.guid;
    }

    static PlayerJetpackTrail Trail(Photon.Realtime.Player player) => Scene.Build<PlayerJetpackTrail>(t =>
    {
        t.player = new ValueHolder<Photon.Realtime.Player> { Value = player };
        t.trailRenderer = t.gameObject.AddComponent<TrailRenderer>();
    });

    static JetpackVisualsController Jetpack(params Renderer[] renderers) => Scene.Build<JetpackVisualsController>(j =>
    {
        j.ReferencePivotPoint = j.transform;
        j.renderers = renderers;
    });

    /// <summary>
    /// Reads the primary colour from the renderer's material through the controller's shader
    /// property id.
    /// </summary>
    static Color Primary(Renderer renderer) => renderer.material.GetColor(JetpackVisualsController.PrimaryColorShaderID);

    // An asset's materials are set in the editor
    static ColorScheme Scheme(Color primary)
    {
        var scheme = ScriptableObject.CreateInstance<ColorScheme>();
        scheme.primary.material = new Material { color = primary };
        // Secondary and tertiary share one blank material; only the primary colour is checked.
        scheme.secondary.material = scheme.tertiary.material = new Material();
        return scheme;
    }

    static PlayerJetpackDef Preview()
    {
        var preview = ScriptableObject.CreateInstance<PlayerJetpackDef>();
        // The preview names a scheme with a default primary, so applying it shows as the colour
        // turning to default.
        preview.colorScheme = Scheme(default).guid;
        preview.trail = ScriptableObject.CreateInstance<PlayerJetpackTrailDef>();
        return preview;
    }

    [Fact]
    public void PlayerDataAndPreviewColourTheJetpack()
    {
        var trail = Trail(pilot);
        var jetpack = Jetpack(new Renderer());

        jetpack.LoadPlayerData(pilot);
        Assert.Equal(red, Primary(jetpack.renderers[0]));
        Assert.Same(trailDef, trail.trailDef);
        // The pilot's trail takes the scheme's red as its start colour.
        Assert.Equal(red, trail.trailRenderer.startColor);

        jetpack.SetAsPreview(Preview());
        Assert.Equal(default(Color), Primary(jetpack.renderers[0]));
    }

    [Fact]
    public void FlyJetpackDrivesTrailsAnimatorsAndDiode()
    {
        var trail = Trail(pilot);
        var jetpack = Jetpack();
        jetpack.LoadPlayerData(pilot);
        var animation = Scene.Build<JetpackAnimationController>(a =>
        {
            a.gameObject.AddComponent<Animator>();
            a.diode = a.gameObject.AddComponent<Diode>();
            a.diode.VisualController = new GameObject("Lights").AddComponent<DiodeVisualController>();
            a.diode.VisualController.transform.SetParent(new GameObject("Holder").transform);
            a.jetpackVisualsController = jetpack;
            a.flyJetpackAbility = new FlyJetpack { thruster = new Ability() };
            a.thrusterAnimationTransitionSpeed = 5f;
        });

        // Setting the ability active starts emission at once, with no frame run.
        animation.flyJetpackAbility.IsActive = true;
        Assert.True(trail.trailRenderer.emitting);

        animation.flyJetpackAbility.thruster.IsActive = true;
        MonoBehaviour.RunFrame(0.1f);
        // The vector's y of 2 comes out as animator intensity 2, and the trail width multiplier
        // matches the definition's 0.5 width to three places.
        animation.AnimationUpdate(new Vector3(0f, 2f, 0f), false);
        Assert.Equal(2f, animation.Animators[0].GetFloat(AnimatorController.IntensityAnimId));
        Assert.Equal(0.5f, trail.trailRenderer.widthMultiplier, 3);
        Assert.True(animation.diode.VisualController.LightsController.IsActive);
        Assert.Equal(0.5f, animation.diode.VisualController.LightsController.colorMode);

        animation.flyJetpackAbility.IsActive = false;
        Assert.False(trail.trailRenderer.emitting);

        // In preview the thruster animation speed rises within one frame even though the fly
        // ability is off.
        animation.SetAsPreview();
        MonoBehaviour.RunFrame(0.1f);
        Assert.True(animation.ThrusterAnimationSpeed.z > 0f);
    }

    [Fact]
    public void OnlyThisPlayersTrailsAreTouchedAndNullRenderersAreSkipped()
    {
        var mine = Trail(pilot);
        var others = Trail(new Photon.Realtime.Player());
        var jetpack = Jetpack(null, new Renderer());
        var log = new StringWriter();
        // Console output is captured to see the warning logged for the null renderer.
        Console.SetOut(log);

        jetpack.LoadPlayerData(pilot);

        Assert.Contains("has null renderer", log.ToString());
        Assert.Equal(red, Primary(jetpack.renderers[1]));
        // A trail belonging to another player gets no definition.
        Assert.Null(others.trailDef);

        jetpack.SetAsPreview(Preview());
        // Previewing leaves the pilot's trail on its own definition, not the preview's.
        Assert.Same(trailDef, mine.trailDef);
    }
}
