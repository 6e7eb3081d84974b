/*
 * Shows a two-digit number on left and right decal projectors by pointing each at one cell of a
 * 5x5 texture atlas. Start chooses the source. With no player it uses a random number. For the
 * local player it uses the player's id, set on spawn or verification events. For any other player
 * it uses a random number once one of their trigger hooks answers with a skin.
 */
using System;
using CG.Client.Player.HUD;
using CG.Events;
using CG.Game.Player;
using CG.Network;
using CG.Object;
using FMODUnity;
using TMPro;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Rendering.HighDefinition;
using Opsive.UltimateCharacterController.Objects;

/// <summary>
/// Class to control the decal based on the user number
/// </summary>
public partial class PlayerDecalNumber : MonoBehaviour
{
    [SerializeField]
    public DecalProjector[] leftDecals;
    
    [SerializeField]
    public DecalProjector[] rightDecals;


    public readonly int atlasWidth  = 5;
    // Tracker for event listeners
    public readonly AutoUnsubscribeCollection listeners = new AutoUnsubscribeCollection();
    /// <summary>
    /// Root player, we use it to get his number for decal amount
    /// </summary>
    public Player player;

    public void OnDestroy()
    {
        // Drops the event subscriptions made in Start.
        listeners.Clear();
    }
    public void Start()
    {
        if (player == null)
        {
            RandomizeDecalNumber();
            return;
        }
        
        if (PlayerManager.local == player) {
            EventBus<ActorSpawnEvent>.On(OnActorSpawned)
                    .AddTo(listeners);
                
            EventBus<IndividualVerified>.On(OnPlayerCloned)
                    .AddTo(listeners);
            
            return;
        }

        foreach (var hook in player.GetTriggerHooks())
        {
            // Stops at the first hook that answers; if none answers, no number is set.
            if (!hook.Answer(player.id, out Skin.Skin s))
                continue;

            RandomizeDecalNumber();
            break;
        }
    }


    public void RandomizeDecalNumber()
    {
        // The upper bound is exclusive, so the result is 0 to 99.
        var actorNum = UnityEngine.Random.Range(0, 100);
            
        SetActorDecalNumber(actorNum);
    }


    /// <summary>
    /// Ugly but works well (decal number index in the atlas)
    /// </summary>
    public void SetActorDecalNumber(int number)
    {
        // Tens digit goes to the left decals and units to the right: 47 gives 4 and 7.
        ApplyDecalNumberByUVIndex(GetIntPositionInAtlas(number / 10), GetIntPositionInAtlas(number % 10));
    }


    public void SetActorDecalNumber()
    {      
        SetActorDecalNumber(player.id);
    }

    public void ApplyDecalNumberByUVIndex(Vector2 leftUVIndex, Vector2 rightUVIndex)
    {
        for (int i = 0; i < leftDecals.Length; i++)
        {
            // A scale of 1/5 on both axes shows exactly one atlas cell.
            leftDecals[i].uvScale = new Vector2(1f / atlasWidth, 1f / atlasWidth);

            leftDecals[i].uvBias = leftUVIndex / atlasWidth;
        }

        for (int i = 0; i < rightDecals.Length; i++)
        {
            rightDecals[i].uvScale = new Vector2(1f / atlasWidth, 1f / atlasWidth);

            rightDecals[i].uvBias = rightUVIndex / atlasWidth;
        }
    }

    /// <summary>
    /// Transform a number , 0-99, in a UV index for our atlas
    /// </summary>
    public Vector2 GetIntPositionInAtlas(int num)
    {
        int x = num % atlasWidth;
        
        // Rows count down from the top: 4 maps to (4,4), bias (0.8,0.8); 7 maps to (2,3), bias
        // (0.4,0.6).
        int y = atlasWidth - 1 - (num / atlasWidth);
        
        return new Vector2(x, y);       
    }

    public void OnPlayerCloned(CG.Game.Player.Player p)
    {
        SetActorDecalNumber();
    }

    public void OnActorSpawned()
    {
        SetActorDecalNumber();
    }

}
