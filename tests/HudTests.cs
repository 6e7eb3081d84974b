/*
 * Two HUD parts are driven by frames and the event bus. The picture-in-picture visualiser's gizmo
 * scales follow a speaker event until it completes. The quick warning shows published text with a
 * sound, hides after its duration, and stops listening once destroyed.
 */
using CG.Events;
using FMODUnity;
using TMPro;
using UnityEngine;
using Xunit;

public class HudTests
{
    /// <summary>
    /// The root starts inactive so that showing it can be observed, and a 1.1 s frame outlasts the
    /// 1 s duration.
    /// </summary>
    static HUD_QuickWarning Warning() => Scene.Build<HUD_QuickWarning>(w =>
    {
        w.warningRoot = new GameObject("WarningRoot");
        w.warningText = w.warningRoot.AddComponent<TextMeshProUGUI>();
        w.warningRoot.SetActive(false);
        w.quickWarning = w.gameObject.AddComponent<StudioEventEmitter>();
        w.duration = 1f;
    });

    [Fact]
    public void SpeakerEventScalesTheSpawnedGizmosUntilCompleted()
    {
        var visualiser = Scene.Build<HUD_PiPAudioVisualiser>(v =>
        {
            v.amnVisual = 3;
            v.pictureRoot = new GameObject("Picture");
            v.visualGizmoPrefab = new GameObject("Gizmo");
            v.visualGizmoPrefab.AddComponent<RectTransform>();
            v.visualModifier = 1f;
            v.waveCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.1f, 1f));
        });
        MonoBehaviour.RunFrame(0.1f);
        // The three gizmos are spaced 10 apart around zero.
        Assert.Equal(new[] { -10f, 0f, 10f }, System.Array.ConvertAll(visualiser.visualList, v => v.localPosition.x));
        Assert.Same(visualiser.pictureRoot.transform, visualiser.visualList[2].parent);

        visualiser.OnSpeakerEvent("intro", 0);
        MonoBehaviour.RunFrame(0.1f);
        // With the curve at its peak of 1 after 0.1 s, the scales step evenly across the gizmos
        // from 0 to 1.
        Assert.Equal(new[] { 0f, 0.5f, 1f }, visualiser.visualScale);
        Assert.NotEqual(Vector3.one * 0.1f, visualiser.visualList[2].localScale);

        visualiser.OnCompleted();
        MonoBehaviour.RunFrame(0.1f);
        Assert.Equal(new[] { 0f, 0f, 0f }, visualiser.visualScale);
        Assert.Equal(Vector3.zero, visualiser.visualList[2].localScale);
    }

    [Fact]
    public void QuickWarningShowsItsTextAndSoundThenHides()
    {
        var warning = Warning();

        EventBus<ShowQuickWarningEvent>.Publish("Hull breach");
        Assert.Equal("Hull breach", warning.warningText.text);
        Assert.True(warning.warningRoot.activeSelf);
        Assert.True(warning.quickWarning.IsPlaying());

        MonoBehaviour.RunFrame(1.1f);
        Assert.False(warning.warningRoot.activeSelf);
    }

    [Fact]
    public void ClearingTheListenersEndsTheirSubscriptions()
    {
        var warning = Warning();

        warning.OnDestroy();
        // Publish is a delegate that can be null once no listener remains, hence the
        // null-conditional call. The text stays unset because the handler was removed.
        EventBus<ShowQuickWarningEvent>.Publish?.Invoke("Hull breach");

        Assert.Null(warning.warningText.text);
    }
}
