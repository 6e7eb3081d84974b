// Stand-in for TextMeshPro's TextMeshProUGUI: the text that it would show.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : MonoBehaviour
    {
        public string text;
    }
}
