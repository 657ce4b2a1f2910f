/*
 * Reports the touch count: GetTouchCount reads Input.touchCount when realTouch is set, otherwise
 * counts a held or just-released left mouse button as one touch; TouchCount passes true.
 */
using UnityEngine;

// ReSharper disable once CheckNamespace
namespace PrimeFramework.Utilities
{
    public static class InputController
    {
        public static int TouchCount()
        {
            return GetTouchCount(true);
        }

        private static int GetTouchCount(bool realTouch)
        {
            var finalCount = 0;
            if (realTouch)
            {
                finalCount = Input.touchCount;
            }
            else
            {
                if (Input.GetMouseButton(0) || Input.GetMouseButtonUp(0))
                    finalCount = 1;
            }

            return finalCount;
        }
    }
}
