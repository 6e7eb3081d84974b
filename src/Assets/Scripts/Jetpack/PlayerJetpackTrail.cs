/*
 * Drives one TrailRenderer from a PlayerJetpackTrailDef: StartTrail applies the def's material and
 * starts emitting, StopTrail stops, UpdateTrail scales width by thrust, and SetColor copies
 * colours from a ColorScheme.
 */
using Photon.Realtime;
using ResourceAssets;
using UnityEngine;

/// <summary>
/// A player's jetpack ribbon, drawn by its TrailRenderer
/// </summary>
public class PlayerJetpackTrail : MonoBehaviour
{
    public ValueHolder<Player> player;

    public PlayerJetpackTrailDef trailDef;

    [SerializeField]
    public TrailRenderer trailRenderer;

    public void StartTrail()
    {
        trailRenderer.material = trailDef.material;
        trailRenderer.emitting = true;
    }

    public void StopTrail()
    {
        trailRenderer.emitting = false;
    }

    // The ribbon widens with the thrust
    public void UpdateTrail(Vector3 thrust)
    {
        // Width 0.5 at thrust (0, 2, 0) gives a multiplier of 1; zero thrust gives zero width.
        trailRenderer.widthMultiplier = trailDef.width * thrust.magnitude;
    }

    public void SetColor(ColorScheme scheme)
    {
        trailRenderer.startColor = scheme.primary.material.color;
        trailRenderer.endColor = scheme.secondary.material.color;
    }
}
