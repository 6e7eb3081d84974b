/*
 * MonoBehaviour holding only a serialized reference to its DiodeVisualController.
 */
using UnityEngine;

namespace CG.Client.Ship.Views
{
    public class Diode : MonoBehaviour
    {
        [SerializeField]
        public DiodeVisualController VisualController;
    }
}
