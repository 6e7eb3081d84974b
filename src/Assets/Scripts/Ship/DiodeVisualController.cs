/*
 * Creates a DiodeLightsController with the component, starting at IsActive false and colorMode 0.
 */
using UnityEngine;

namespace CG.Client.Ship.Views
{
    public class DiodeVisualController : MonoBehaviour
    {
        public DiodeLightsController LightsController = new DiodeLightsController();
    }
}
