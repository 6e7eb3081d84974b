using UnityEngine;

public class JetpackScriptableObject : ScriptableObject
{
    // The diode's colour mode in a preview
    public const float AmountForState = 0.75f;
}
