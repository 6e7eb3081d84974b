/*
 * Base component with empty virtual OnEnable and Start that subclasses may override.
 */
using UnityEngine;

namespace CG.Client.Player.HUD
{
    public abstract class AbstractHUDGizmo : MonoBehaviour
    {
        public virtual void OnEnable()
        {
        }

        public virtual void Start()
        {
        }
    }
}
