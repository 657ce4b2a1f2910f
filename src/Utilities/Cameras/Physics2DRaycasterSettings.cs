/*
 * On Awake, reuses or adds a Physics2DRaycaster on this object and sets its event mask to every
 * layer except layer 2; ChangeMask can replace that mask later.
 */
using PrimeFramework.Utilities.Extends;
using UnityEngine;
using UnityEngine.EventSystems;

namespace PrimeFramework.Utilities.Cameras { 
    public class Physics2DRaycasterSettings : MonoBehaviour {
        private const int IgnoreRaycastLayer = 2;
        
        private Physics2DRaycaster _raycaster;
        
        void Awake() {
            _raycaster = gameObject.AddDisallowMultipleComponent<Physics2DRaycaster>();
            ChangeMask(~(1 << IgnoreRaycastLayer));
        }

        public void ChangeMask(LayerMask layerMask) {
            _raycaster.eventMask = layerMask;
        }
    }
}
