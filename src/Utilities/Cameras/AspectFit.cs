/*
 * Rescales the attached orthographic camera on Awake so a view framed for a 750x1334 layout fits
 * the device aspect, shifts it up or down by half the size change, and ensures a
 * Physics2DRaycasterSettings exists.
 */
using PrimeFramework.Utilities.Extends;
using UnityEngine;
using UnityEngine.EventSystems;

namespace PrimeFramework.Utilities.Cameras
{
    [RequireComponent(typeof(Camera))]
    public class AspectFit : MonoBehaviour
    {
        private const float DevelopWidth = 750;
        private const float DevelopHeight = 1334;

        private const float Develop16X9Size = 16f;
        private float DevelopAspect => DevelopWidth / DevelopHeight;
        float DeviceAspect => (float) Screen.width / Screen.height;

        float Scale => DeviceAspect / DevelopAspect;
        void Awake()
        {
            Fit();

            gameObject.AddDisallowMultipleComponent<Physics2DRaycasterSettings>();
        }

        public void Fit()
        {
            var camera = GetComponent<Camera>();
            // At 1080x2340, Scale ≈ 0.4615 / 0.5622 ≈ 0.821, so size 16 becomes ≈ 19.49 and the
            // camera rises ≈ 1.75.
            var size = camera.orthographicSize * (1f / Scale);

            camera.orthographicSize = size;
            camera.transform.SetPositionY((size - Develop16X9Size) / 2f + camera.transform.position.y);
        }

        public void DevelopFit()
        {
            Camera.main.orthographicSize = Develop16X9Size;
        }
    }
}
