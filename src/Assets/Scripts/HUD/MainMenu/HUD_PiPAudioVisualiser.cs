/*
 * Animates a row of bar gizmos as a speech level meter. Speaker events toggle isPlayingAudio.
 * While it is set, the bar targets are resampled from waveCurve every visualTimeInterval seconds;
 * otherwise they drop to zero. Each frame every bar eases toward its target with random jitter.
 */
using System;
using CG.Client.Player.HUD;
using CG.Game.Player;
using CG.Network;
using ResourceAssets;
using UnityEngine;
using UnityEngine.UI;

public class HUD_PiPAudioVisualiser : AbstractHUDGizmo
{
    [SerializeField]
    public int amnVisual;

    [SerializeField]
    public GameObject pictureRoot;

    [SerializeField]
    public GameObject visualGizmoPrefab;

    [SerializeField]
    public float visualModifier;

    [SerializeField]
    public float visualTimeInterval;

    [SerializeField]
    public AnimationCurve waveCurve;

    [SerializeField]
    public Transform waveRoot;

    // Player
    public bool  isPlayingAudio;
    public float sampleTimer;

    public Transform[] visualList;

    public float[] visualScale;

    public float CurveDuration => waveCurve.keys[waveCurve.length - 1].time;

    public override void OnEnable()
    {
        base.OnEnable();
    }

    public override void Start()
    {
        base.Start();
        SpawnVisualGizmos();
    }

    public void OnCompleted()
    {
        isPlayingAudio = false;
    }

    public void OnSpeakerEvent(string voiceKey, short characterPortraitIndex)
    {
        isPlayingAudio = true;
    }

    public void OnSpeakerInterrupted()
    {
        isPlayingAudio = false;
    }

    public void SpawnVisualGizmos()
    {
        visualList  = new Transform[amnVisual];
        visualScale = new float[amnVisual];

        // Integer division, clamped to at most 10: 21 bars give 5 and 5 bars give 10; amnVisual
        // must be at least 2, since 1 divides by zero.
        var spacing =  Math.Clamp(100 / (amnVisual - 1), 0, 10);
        // Starts half the row's width left of center, e.g. 21 bars at spacing 5 span -50 to 50.
        var x       = -(amnVisual - 1f) * spacing / 2;
        
        for (var i = 0; i < visualList.Length; i++)
        {
            visualList[i] = Instantiate(visualGizmoPrefab).transform;
            visualList[i].SetParent(pictureRoot.transform);
            visualList[i].GetComponent<RectTransform>().localPosition=new Vector3(x, 0,0);
            x              += spacing;
            visualList[i].gameObject.SetActive(true);
            // Bars start at a tenth of full size.
            visualList[i].localScale = Vector3.one * 0.1f;
        }
    }

    public void Update()
    {
        if (isPlayingAudio)
        {
            sampleTimer -= Time.deltaTime;

            if (sampleTimer <= 0)
            {
                for (var i = 0; i < visualList.Length; i++)
                    visualScale[i] = waveCurve.Evaluate(i * 0.05f);

                sampleTimer = visualTimeInterval;
            }

            UpdateVisuals();
        }
        else
        {
            for (var i = 0; i < visualList.Length; i++)
                visualScale[i] = 0;

            UpdateVisuals();
        }
    }

    public void UpdateVisuals()
    {
        for (var i = 0; i < visualList.Length; i++)
        {
            // The random factor is redrawn every frame, and the lerp factor of deltaTime*10 covers
            // about a sixth of the gap at 60 fps.
            visualList[i].localScale = Vector3.Lerp(visualList[i].localScale,
                                                    Vector3.one *
                                                    UnityEngine.Random.Range(0.01f, 0.5f) *
                                                    visualScale[i] *
                                                    visualModifier,
                                                    Time.deltaTime * 10f);
        }
    }
}
