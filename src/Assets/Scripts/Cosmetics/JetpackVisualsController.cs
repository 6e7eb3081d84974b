/*
 * Applies a player's color scheme and jetpack trail choice to this jetpack's renderers and to the
 * scene's PlayerJetpackTrail objects, and forwards start, stop and thrust updates to those trails.
 * Player data comes from the player's running preference collections, or from the default scheme
 * and trail when no player is set. Stop, update, color and trail-definition changes only touch
 * trails whose player is running and equals this controller's player, so with no player set they
 * leave every trail alone and only renderer colors change.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Photon.Realtime;
using ResourceAssets;

/// <summary>
/// Sets jetpack visual stuff (color, trail)
/// </summary>
public class JetpackVisualsController : MonoBehaviour
{
    
    public static readonly int PrimaryColorShaderID   = Shader.PropertyToID("_EmissiveColor");
    public static readonly int SecondaryColorShaderID = Shader.PropertyToID("_RimLightColor");
    public static readonly int TertiaryColorShaderID  = Shader.PropertyToID("_BackFillColour");

    // Should be the pivot point of the rig (matches models in avatar tester)
    public Transform         ReferencePivotPoint;
    // where the ribbon spawns
    [SerializeField]
    public Transform[]       trailPoints; 
    /// <summary>
    /// The owning player of this jetpack
    /// </summary>
    public Player    player;
    // Should be the renderers for the actual jetpack model
    public Renderer[]        renderers;
    public List<PlayerJetpackTrail> trails;
    public List<PlayerJetpackTrail> Trails {
        get {
            if (trails != null)
            {
                return trails;
            }

            // Searches the scene once and caches the result; trails created later are not picked
            // up while the list is non-null.
            trails = FindObjectsOfType<PlayerJetpackTrail>().ToList();

            return trails;
        }
    }

    public void Awake()
    {
        // Without an assigned pivot the player data is applied at wake-up, using defaults when no
        // player has been set yet.
        if(ReferencePivotPoint == null)
        SetupPlayerData();
    }

    public void OnEnable()
    {
        if (ReferencePivotPoint)
            ReferencePivotPoint.localPosition = Vector3.zero;
    }
    
    public void SetAsPreview(ResourceAssets.PlayerJetpackDef jetpackInfo)
    {
        // With player cleared, the colors still reach the renderers but the trail filters skip
        // every trail.
        player = null;
        print($"is color scheme null? {jetpackInfo.colorScheme == null}");
        SetColorScheme(jetpackInfo.colorScheme);
        SetTrail(jetpackInfo.trail.guid);

        PositionReferencePivotToParent();
    }
    
    public void PositionReferencePivotToParent()
    {
        if (ReferencePivotPoint == null)
        {
            // Creates a pivot beside this object under the same parent; passing false keeps local
            // coordinates, and the next line places it at the parent's origin.
            ReferencePivotPoint = new GameObject(nameof(ReferencePivotPoint)).transform;
            ReferencePivotPoint.SetParent(transform.parent, false);
        }
        ReferencePivotPoint.localPosition = Vector3.zero;
        
    }

    public void LoadPlayerData(Player p)
    {
        player = p;

        // Stops the new player's trails before reapplying color and trail from that player's
        // preferences.
        StopTrails();

        SetupPlayerData();
    }

    public void StopTrails()
    {
        foreach (var trail in Trails)
        {
            if (player == null || !trail.player.Running() || trail.player.Value!=player)
                continue;

            trail.StopTrail();
        }
    }

    public void UpdateTrails(Vector3 thrust)
    {
        foreach (var trail in Trails)
        {
            if (player == null || !trail.player.Running() || trail.player.Value!=player)
                continue;

            trail.UpdateTrail(thrust);
        }
    }

    public void StartTrails()
    {
        foreach (var trail in Trails)
        {
            // Unlike the other loops, this checks that this controller's player is running rather
            // than the trail's.
            if (!player.Running() || trail.player.Value!=player)
                continue;

            trail.StartTrail();
        }
    }
    
    // Sets color from player
    // Sets trail from player
    public void SetupPlayerData()
    {
        ColorScheme colorScheme;
        PlayerJetpackTrailDef trailDef;
        if (player != null)
        {
            colorScheme = player.GetRunningCollection(PlayerPreferenceKey.Color).Preference
                                .Value.GetPreference(ResourcePreferenceKey.Color);
        
            trailDef =  player.GetRunningCollection(PlayerPreferenceKey.JetpackTrail).Preference
                                        .Value.GetPreference(ResourcePreferenceKey.Trail);
        }
        else
        {
            colorScheme = ColorScheme.GetDefault();
            trailDef = PlayerJetpackTrailDef.GetDefault();
        }

        SetColorScheme(colorScheme.guid);
        SetTrail(trailDef.guid);
    }

    public void SetTrail(GUIDUnion trailGuid)
    {
        var trailDef = GlobalGameData.Get<PlayerJetpackTrailDef>(trailGuid);
        
        print($"setting trail {trailDef.Value.name}");
        
        SetupTrails(trailDef.Value);
    }
    
    public void SetColorScheme(GUIDUnion colorGuid)
    {
        var scheme = GlobalGameData.Get<ColorScheme>(colorGuid);
        var primary     = scheme.Value.primary.material;
        var secondary   = scheme.Value.secondary.material;
        var tertiary    = scheme.Value.tertiary.material;

        foreach (var r in renderers)
        {
            if (r==null) 
            {
                Debug.Log($"{gameObject.name} has null renderer");
                continue;
            }
                
            
            // Reading material gives each renderer its own material instance, so these colors
            // don't spread to other objects sharing the asset.
            r.material.SetColor(PrimaryColorShaderID  , primary.color);
            r.material.SetColor(SecondaryColorShaderID, secondary.color);
            r.material.SetColor(TertiaryColorShaderID , tertiary.color);
        }

        foreach (var t in Trails)
        {
            if (player == null || !t.player.Running() || t.player.Value!=player)
                continue;
            t.SetColor(scheme.Value);
        }
    }

    public void SetupTrails(PlayerJetpackTrailDef trailDef)
    {        
        foreach (var trail in Trails)
        {
            if(player == null || !trail.player.Running() || trail.player.Value!=player)
                continue;

            trail.trailDef = trailDef;
        }
    }
}
