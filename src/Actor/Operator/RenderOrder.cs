/*
 * Holds one sorting order, clamped to the range 0 to 10, and applies it to the renderers under a
 * GameObject.
 */
#region

using System;
using UnityEngine;

#endregion

namespace PrimeFramework.Actor.Operator
{
    [Serializable]
    public class RenderOrder
    {
        public const int MinOrder = 0;
        public const int MaxOrder = 10;

        [SerializeField] private int _orderInLayer;

        public int OrderInLayer
        {
            get => _orderInLayer;
            // Setting 15 stores 10, and setting -3 stores 0. Edits made in the inspector write the
            // field directly and skip this clamp.
            set => _orderInLayer = Mathf.Clamp(value, MinOrder, MaxOrder);
        }

        public void OrderInLayerAll(GameObject target)
        {
            // Without includeInactive, renderers on inactive children are skipped and keep their
            // old order.
            Renderer[] renderers = target.GetComponentsInChildren<Renderer>();
            if (renderers == null)
            {
                return;
            }

            foreach (Renderer r in renderers)
            {
                r.sortingOrder = _orderInLayer;
            }
        }
    }
}
