// Stand-in for UnityEngine.TooltipAttribute.
namespace UnityEngine
{
    public class TooltipAttribute : PropertyAttribute
    {
        /// <summary>
        /// The stub drops the text, while Unity keeps it in tooltip.
        /// </summary>
        public TooltipAttribute(string tooltip)
        {
        }
    }
}
