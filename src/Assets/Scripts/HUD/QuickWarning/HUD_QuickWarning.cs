/*
 * Shows a text warning with a sound when a ShowQuickWarningEvent arrives and hides it duration
 * seconds later; the subscription made in Awake is released in OnDestroy.
 */
using CG.Events;
using CG.Network;
using FMODUnity;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;

public class HUD_QuickWarning : MonoBehaviour
{
    [SerializeField]
    public GameObject warningRoot;

    [SerializeField]
    public TextMeshProUGUI warningText;

    [SerializeField]
    public float duration;
    
    [SerializeField]
    public StudioEventEmitter quickWarning;
    
    public readonly AutoUnsubscribeCollection _listeners = new AutoUnsubscribeCollection();

    public void Awake()
    {
        EventBus<ShowQuickWarningEvent>.On(OnShowQuickWarning)
                                      .AddTo(_listeners);
    }
    public void OnDestroy()
    {
        _listeners.Clear();
    }
    
    public void OnShowQuickWarning(string message)
    {
        warningText.text = message;
        warningRoot.SetActive(true);
        
        // Invoke looks HideWarning up by name; nameof ties the string to the method, so a rename
        // keeps working.
        Invoke(nameof(HideWarning), duration);

        quickWarning.Play();
    }

    public void HideWarning()
    {
        warningRoot.SetActive(false);   
    }
}
