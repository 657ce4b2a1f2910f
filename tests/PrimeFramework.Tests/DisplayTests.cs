/*
 * Exercises the screen-fitting helpers, sorting-order control, transform snapshots and the
 * left/right facing helpers. The tests work against set screen resolutions and small GameObject
 * trees. Each test builds its objects and applies one helper. It then compares the resulting
 * camera, rect, renderer or transform values with numbers worked out in the test.
 */
using PrimeFramework.Actor;
using PrimeFramework.Actor.Operator;
using PrimeFramework.Utilities;
using PrimeFramework.Utilities.Cameras;
using PrimeFramework.Utilities.Display;
using PrimeFramework.Utilities.Extends;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace PrimeFramework.Tests
{
    public class DisplayTests
    {
        [Fact]
        public void AspectFitGrowsTheSizeAndRaisesTheCameraOnATallScreen()
        {
            Screen.SetResolution(1080, 2340, false);
            var cameraObject = new GameObject("Camera");
            cameraObject.AddComponent<Camera>().orthographicSize = 16;
            cameraObject.AddComponent<AspectFit>();

            var camera = cameraObject.GetComponent<Camera>();
            // The screen's width-to-height ratio over 750/1334 is about 0.821, so size 16 grows to
            // about 19.49.
            float expected = 16f / (1080f / 2340f / (750f / 1334f));
            Assert.Equal(expected, camera.orthographicSize, 3);
            // The camera rises by half of that growth, about (19.49 - 16) / 2, which is about
            // 1.745.
            Assert.Equal((expected - 16f) / 2f, camera.transform.position.y, 3);
            // AspectFit also adds a 2D raycaster whose event mask takes every layer except layer
            // 2.
            Assert.Equal(~(1 << 2), (int)cameraObject.GetComponent<Physics2DRaycaster>().eventMask);
            Object.Destroy(cameraObject);
            EngineHost.Step();
        }

        [Fact]
        public void RectAndCanvasFitFollowTheShorterScreenEdge()
        {
            var rect = new GameObject("rect").AddComponent<RectTransform>();
            var scaler = new GameObject("canvas").AddComponent<CanvasScaler>();

            Screen.SetResolution(1080, 2340, false);
            Fit.RectFit(rect);
            Fit.CanvasFit(scaler);
            // On 1080 by 2340 the width is the shorter edge, so the rect becomes 1080 square and
            // the scaler matches width (0) with a reference height of 1080.
            Assert.Equal((1080f, 1080f), (rect.sizeDelta.x, rect.sizeDelta.y));
            Assert.Equal((1080f, 0f), (scaler.referenceResolution.y, scaler.matchWidthOrHeight));

            Screen.SetResolution(2340, 1000, false);
            Fit.RectFit(rect);
            Fit.CanvasFit(scaler);
            // On 2340 by 1000 the height is shorter, so the square is 1000 and the scaler matches
            // height (1) with a reference width of 1000.
            Assert.Equal((1000f, 1000f), (rect.sizeDelta.x, rect.sizeDelta.y));
            Assert.Equal((1000f, 1f), (scaler.referenceResolution.x, scaler.matchWidthOrHeight));
        }

        [Fact]
        public void RenderOrderIsClampedAndReachesTheRenderersOfActiveChildren()
        {
            // The setter clamps into 0 to 10: 15 reads back as 10 and -3 as 0.
            var order = new RenderOrder { OrderInLayer = 15 };
            Assert.Equal(10, order.OrderInLayer);
            order.OrderInLayer = -3;
            Assert.Equal(0, order.OrderInLayer);

            var root = new GameObject("root");
            var rootRenderer = root.AddComponent<Renderer>();
            var active = root.CreateChild("active").AddComponent<Renderer>();
            GameObject hidden = root.CreateChild("hidden");
            var hiddenRenderer = hidden.AddComponent<Renderer>();
            hidden.SetActive(false);
            rootRenderer.sortingOrder = active.sortingOrder = hiddenRenderer.sortingOrder = 5;
            order.OrderInLayer = 7;
            // Applies 7 to the root and its active child, while the inactive child keeps 5.
            order.OrderInLayerAll(root);

            Assert.Equal((7, 7, 5), (rootRenderer.sortingOrder, active.sortingOrder, hiddenRenderer.sortingOrder));
        }

        [Fact]
        public void TransformsAreStoredAndRestored()
        {
            var target = new GameObject("target");
            target.transform.position = new Vector3(1, 2, 3);
            target.transform.eulerAngles = new Vector3(10, 20, 30);
            target.transform.localScale = new Vector3(2, 2, 2);
            // Takes a snapshot of position, rotation and scale, which is later put back onto the
            // reset transform.
            var stored = new StorableTransform(target.transform);
            target.transform.position = Vector3.zero;
            target.transform.eulerAngles = Vector3.zero;
            target.transform.localScale = Vector3.one;

            stored.ReflectOnTransform(target.transform);

            Vector3 angles = target.transform.eulerAngles;
            // Euler angles come back through a rotation, so they are compared to within a
            // thousandth.
            Assert.Equal((10f, 20f, 30f), (angles.x, angles.y, angles.z), new Close());
            Assert.Equal((1f, 2f, 3f), (target.transform.position.x, target.transform.position.y, target.transform.position.z), new Close());
            Assert.Equal(2f, target.transform.localScale.y);

            var simple = new SimpleTransform { Position = new Vector3(1, 2, 3) };
            // When only the position is set, scale defaults to one and rotation to zero.
            Assert.Equal((1f, 1f, 0f), (simple.LocalSccale.x, simple.LocalSccale.z, simple.EulerAngles.y));
            Assert.Equal(3f, simple.Position.z);
        }

        [Fact]
        public void DirectionFollowsTheSignOfTheXScale()
        {
            var target = new GameObject("target");
            // A fresh object has x scale 1 and reads as Right; inverting flips the sign, giving
            // Left.
            Assert.Equal(Direction.HorizontalDirectionEnum.Right, Direction.GetHorizontalDirection(target));
            Direction.InvertHorizontally(target);
            Assert.Equal(Direction.HorizontalDirectionEnum.Left, Direction.GetHorizontalDirection(target));
            Direction.SyncDirection(target, Direction.HorizontalDirectionEnum.Left);
            Assert.Equal(-1f, target.transform.localScale.x);
            Direction.SyncDirection(target, Direction.HorizontalDirectionEnum.Right);
            Assert.Equal(1f, target.transform.localScale.x);
            // Zero maps to Right, and the negative value maps to Left.
            Assert.Equal(Direction.HorizontalDirectionEnum.Right, Direction.ConvertNumberToHorizontalDirectionEnum(0f));
            Assert.Equal(Direction.HorizontalDirectionEnum.Left, Direction.ConvertNumberToHorizontalDirectionEnum(-0.5f));
        }
    }
}
