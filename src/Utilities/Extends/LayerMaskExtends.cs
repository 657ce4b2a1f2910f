/*
 * Contains is true when the layer's bit is set: OR-ing it in leaves the mask unchanged.
 */
using UnityEngine;

namespace PrimeFramework.Utilities.Extends
{
    public static class LayerMaskExtends
    {
        public static bool Contains(this LayerMask layerMask, int layer)
        {
            return (int)layerMask == ((int)layerMask | (1 << layer));
        }
    }
}
