/*
 * Drives a jetpack's animators, ribbon trails and diode lights. Activity events from the
 * FlyJetpack ability start or stop the trails. AnimationUpdate smooths thrust input into
 * ThrusterAnimationSpeed and, while the ability is active, writes the previous smoothed value into
 * animator parameters. It then passes speed and thruster state on to the JetpackVisualsController
 * and the diode. In Preview mode, Update calls it every frame with forward thrust.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JetpackAnimationController : MonoBehaviour
{
    [SerializeField]
    public CG.Client.Ship.Views.Diode diode;

    /// <summary>
    /// Used to update the trail animation and ribbon color
    /// </summary>
    [SerializeField]
    public JetpackVisualsController jetpackVisualsController;

    public FlyJetpack flyJetpackAbility;

    public const string HORIZONTAL_ANIM_ID = "HorizontalMovement";
    public const string FORWARD_ANIM_ID = "ForwardMovement";
    public const string HEIGHT_ANIM_ID = "Height";
    public const string FLYING_ANIM_ID = "Flying";

    /// <summary>
    /// Hashed once so each SetFloat call skips string hashing.
    /// </summary>
    public static readonly int HorizontalMovementAnimId = Animator.StringToHash(HORIZONTAL_ANIM_ID);
    public static readonly int ForwardMovementAnimId = Animator.StringToHash(FORWARD_ANIM_ID);
    public static readonly int HeightAnimId = Animator.StringToHash(HEIGHT_ANIM_ID);
    public static readonly int FlyingAnimId = Animator.StringToHash(FLYING_ANIM_ID);

    public float thrusterAnimationTransitionSpeed;

    [SerializeField]
    public List<Animator> animators;

    /// <summary>
    /// Smoothed thrust that lags behind the input; it exists only at runtime and is advanced by
    /// AnimationUpdate.
    /// </summary>
    [NonSerialized]
    public Vector3 ThrusterAnimationSpeed;

    public enum Mode
    {
        Ability,
        Static,
        Preview,
    }

    public Mode mode;

    public Coroutine foldOutWingsCoroutine;
    
    /// <summary>
    /// Only a null list triggers the child search, which then caches what it finds; an assigned
    /// list, even an empty one, is returned as is.
    /// </summary>
    public List<Animator> Animators {
        get {
            if (animators != null)
            {
                return animators;
            }

            animators = new List<Animator>();

            GetComponentsInChildren(animators);

            return animators;
        }
    }

    public void Reset()
    {
        diode.VisualController.LightsController.IsActive = false;
        StopTrails();

        jetpackVisualsController.StopTrails();
    }

    public void OnEnable()
    {
        // All three events lead to UpdateActivity; OnDisable removes the same three subscriptions.
        flyJetpackAbility.IsActiveChanged.AddListenerOnce(UpdateActivity);
        flyJetpackAbility.startUsingAbility.AddListenerOnce(UpdateActivity);
        flyJetpackAbility.stopUsingAbility.AddListenerOnce(UpdateActivity);
    }

    // Remove events
    public void OnDisable()
    {
        flyJetpackAbility.IsActiveChanged.RemoveListener(UpdateActivity);
        flyJetpackAbility.startUsingAbility.RemoveListener(UpdateActivity);
        flyJetpackAbility.stopUsingAbility.RemoveListener(UpdateActivity);
    }

    // This only happens in preview mode
    public void Update()
    {
        // Only Preview mode drives itself here; in the other modes this method does nothing.
        if (mode != Mode.Preview) return;

        diode.VisualController.LightsController.IsActive = true;
        diode.VisualController.LightsController.colorMode = JetpackScriptableObject.AmountForState;

        if (foldOutWingsCoroutine != null)
            StopCoroutine(foldOutWingsCoroutine);

        // The wait coroutine is restarted each frame, so at most one instance runs at a time.
        foldOutWingsCoroutine = StartCoroutine(FoldOutWingsCoroutine());

        AnimationUpdate(Vector3.forward, false);
    }

    public void SetAsPreview()
    {
        mode = Mode.Preview;

        diode.VisualController.transform.parent.localPosition = Vector3.zero;
        UpdateTrails(Vector3.zero);
    }

    // Breaks the loop if paused
    public IEnumerator FoldOutWingsCoroutine()
    {
        // Yields once per frame and ends as soon as the time scale is zero.
        while (Time.timeScale != 0f)
        {
            yield return null;
        }
        
    }

    public void UpdateActivity(bool isActive)
    {

        if (isActive)
        {
            StartTrails();

            if (foldOutWingsCoroutine != null)
                StopCoroutine(foldOutWingsCoroutine);

            foldOutWingsCoroutine = StartCoroutine(FoldOutWingsCoroutine());
        }
        else
        {

            StopTrails();

            if (foldOutWingsCoroutine != null)
                StopCoroutine(foldOutWingsCoroutine);
        }
    }

    public void StopTrails()
    {
        jetpackVisualsController.StopTrails();
    }

    public void StartTrails()
    {
        jetpackVisualsController.StartTrails();
    }

    public void UpdateTrails(Vector3 thrust)
    {
        jetpackVisualsController.UpdateTrails(thrust);
    }

    public void UpdateDiode(bool active, bool dashActive)
    {
        diode.VisualController.LightsController.IsActive = active;
        // Dash shows color mode 1; plain thrust shows 0.5.
        diode.VisualController.LightsController.colorMode = dashActive ? 1f : 0.5f;
    }

    public void AnimationUpdate(Vector3 thrustInput, bool dashActive)
    {
        if (Animators == null) return;

        var thrust = mode == Mode.Preview ? Vector3.forward
                                          : thrustInput;

        var thrusterAnimationSpeed = ThrusterAnimationSpeed;

        // Parameters use last frame's smoothed speed; the lerp below advances it afterwards.
        if (flyJetpackAbility.IsActive)
        {
            foreach (var animator in Animators)
            {
                animator.SetFloat(HorizontalMovementAnimId, thrusterAnimationSpeed.x);
                // Intensity is the larger of the raw input length and the vertical speed's size,
                // e.g. input (0,0,0.4) with speed y -0.7 gives 0.7.
                animator.SetFloat(AnimatorController.IntensityAnimId, Mathf.Max(thrustInput.magnitude, Mathf.Abs(thrusterAnimationSpeed.y)));
                animator.SetFloat(ForwardMovementAnimId, thrusterAnimationSpeed.z);
                // Maps vertical speed from -1..1 to 0..1: -1 gives 0, 0 gives 0.5, 1 gives 1.
                animator.SetFloat(HeightAnimId, 0.5f + (thrusterAnimationSpeed.y) / 2f);
            }
        }

        // Moves a fraction deltaTime*transitionSpeed toward the target, e.g. 0.02 s at speed 5
        // covers 10% of the gap; Vector3.Lerp clamps fractions above 1 to the target.
        ThrusterAnimationSpeed = Vector3.Lerp(thrusterAnimationSpeed, thrust, Time.deltaTime * thrusterAnimationTransitionSpeed);
        
        // Trails get zero while the ability is off, straight forward in Preview, otherwise the
        // freshly updated smoothed speed.
        UpdateTrails(flyJetpackAbility.IsActive ? (mode == Mode.Preview ? Vector3.forward : ThrusterAnimationSpeed)
                                                : Vector3.zero);
        
        UpdateDiode(flyJetpackAbility.thruster.IsActive, dashActive);
    }
}
