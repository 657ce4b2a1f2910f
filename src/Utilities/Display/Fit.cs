/*
 * Sizes UI to a square of the screen's shorter side: RectFit sets a RectTransform to it, and
 * CanvasFit makes it the CanvasScaler's reference resolution, matching on width in portrait and
 * height otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

namespace PrimeFramework.Utilities.Display
{
    public static class Fit
    {
        /// <summary>
        /// Equal width and height count as landscape, so a square screen uses the height branch.
        /// </summary>
        private static bool IsPortrait => Screen.width < Screen.height;
        
        private static float ScreenRatio => (float)Screen.width / Screen.height;

        public static void RectFit(RectTransform rectTransform)
        {
            if (IsPortrait)
                rectTransform.sizeDelta = new Vector2(Screen.width, Screen.width);
            else 
                rectTransform.sizeDelta = new Vector2(Screen.height, Screen.height);
        }
        
        public static void CanvasFit(CanvasScaler scaler)
        {
            if (IsPortrait)
            {
                scaler.referenceResolution = new Vector2(Screen.width, Screen.width);
                scaler.matchWidthOrHeight = 0f;
            }
            else
            {
                scaler.referenceResolution = new Vector2(Screen.height, Screen.height);
                scaler.matchWidthOrHeight = 1f;
            }
        }
    }
}
