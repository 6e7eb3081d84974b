/*
 * An ability whose IsActive setter reports each real change: IsActiveChanged gets the new value,
 * then startUsingAbility gets true on activation or stopUsingAbility gets false on deactivation.
 */
using Opsive.UltimateCharacterController.Character.Abilities;
using UnityEngine.Events;

/// <summary>
/// The jetpack ability, which tells its listeners when it starts and stops
/// </summary>
public class FlyJetpack : Ability
{
    public UnityEvent<bool> IsActiveChanged = new UnityEvent<bool>();
    public UnityEvent<bool> startUsingAbility = new UnityEvent<bool>();
    public UnityEvent<bool> stopUsingAbility = new UnityEvent<bool>();

    public Ability thruster;

    public override bool IsActive
    {
        get => base.IsActive;
        set
        {
            // Setting the current value again fires no event, so listeners hear only real changes.
            if (base.IsActive == value) return;

            base.IsActive = value;
            IsActiveChanged.Invoke(value);

            if (value)
                startUsingAbility.Invoke(true);
            else
                stopUsingAbility.Invoke(false);
        }
    }
}
