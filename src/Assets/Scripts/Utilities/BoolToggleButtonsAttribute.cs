using UnityEngine;

namespace Code.Utilities.Attributes
{
    /// <summary>
    /// Shows a bool as two buttons with these labels
    /// </summary>
    public class BoolToggleButtonsAttribute : PropertyAttribute
    {
        public readonly string trueLabel;
        public readonly string falseLabel;

        public BoolToggleButtonsAttribute(string trueLabel, string falseLabel)
        {
            this.trueLabel = trueLabel;
            this.falseLabel = falseLabel;
        }
    }
}
