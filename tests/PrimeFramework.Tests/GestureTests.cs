/*
 * Drives the drag, rotate, scale and stroke gesture systems with hand-built pointer events. Each
 * test calls begin, drag and end in that order on a plain GameObject. Screen distances are turned
 * into world units through an orthographic camera at size 5, so expected positions can be stated
 * in whole units.
 */
using PrimeFramework.Utilities;
using UniRx;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace PrimeFramework.Tests
{
    public class GestureTests
    {
        [Fact]
        public void DragMovesAlongTheEnabledAxesWithExactlyOneTouch()
        {
            Camera camera = Engine.NewCamera();
            var target = new GameObject("target");
            Vector3 start = camera.WorldToScreenPoint(Vector3.zero);
            Input.mousePosition = start;
            var drag = new DragEventSystem { XAxisEnable = true };
            // One world unit is this many pixels at orthographic size 5.
            float unit = Screen.height / 10f;

            // With two touches the drag is ignored, and the target stays at x 0.
            Input.touchCount = 2;
            drag.BeginOnDrag(new PointerEventData { position = start }, target);
            drag.Draging(new PointerEventData { position = new Vector2(start.x + unit, start.y) }, target);
            Assert.Equal(0f, target.transform.position.x);

            Input.touchCount = 1;
            drag.BeginOnDrag(new PointerEventData { position = start }, target);
            // The pointer moves one unit right and one unit up. Only the X axis is enabled, so the
            // target ends at (1, 0, 0).
            drag.EndDrag(new PointerEventData { position = new Vector2(start.x + unit, start.y + unit) }, target);

            Assert.Equal((1f, 0f, 0f), (target.transform.position.x, target.transform.position.y, target.transform.position.z), new Close());
            // Ending the drag clears CanDrag.
            Assert.False(drag.CanDrag);
        }

        [Fact]
        public void RotateTurnsByPowerAgainstTheHorizontalMove()
        {
            var target = new GameObject("target");
            var rotate = new RotateEventSystem();
            rotate.BeginOnDrag(new PointerEventData { position = new Vector2(100, 0) }, target);

            rotate.Draging(new PointerEventData { position = new Vector2(200, 0) }, target);
            // Moving 100 px right turns the target 3 degrees back, which reads as 357.
            Assert.Equal(357f, target.transform.eulerAngles.z, 3);
            rotate.Draging(new PointerEventData { position = new Vector2(150, 0) }, target);
            rotate.Draging(new PointerEventData { position = new Vector2(150, 0) }, target);
            // The two calls at 150 together turn it 6 degrees forward, from 357 round to 3.
            Assert.Equal(3f, target.transform.eulerAngles.z, 3);
        }

        [Fact]
        public void ScaleGrowsAndShrinksWithinItsBounds()
        {
            var target = new GameObject("target");
            var scale = new ScaleEventSystem();
            scale.BeginOnDrag(new PointerEventData { position = new Vector2(100, 0) }, target);

            scale.Draging(new PointerEventData { position = new Vector2(200, 0) }, target);
            // A 100 px move to the right grows the scale from 1 to 1.04.
            Assert.Equal(1.04f, target.transform.localScale.x, 5);
            target.transform.localScale = new Vector3(2.9f, 2.95f, 2.9f);
            scale.Draging(new PointerEventData { position = new Vector2(300, 0) }, target);
            // Growing from 2.9 is capped at 3 on every axis, including y, which started at 2.95.
            Assert.Equal((3f, 3f, 3f), (target.transform.localScale.x, target.transform.localScale.y, target.transform.localScale.z));
            target.transform.localScale = new Vector3(0.31f, 0.31f, 0.31f);
            scale.Draging(new PointerEventData { position = new Vector2(0, 0) }, target);
            // Shrinking from 0.31 stops at the lower bound of 0.3.
            Assert.Equal(0.3f, target.transform.localScale.x);
        }

        [Fact]
        public void StrokesFireOnceBothSidesReachTheMaximumInEveryDrag()
        {
            Camera camera = Engine.NewCamera();
            var target = new GameObject("target");
            Vector3 start = camera.WorldToScreenPoint(Vector3.zero);
            Input.mousePosition = start;
            Input.touchCount = 1;
            var stroke = new StrokeEventSystem();
            int fired = 0;
            stroke.StrokeEvent.AsObservable.Subscribe(_ => fired++);
            // Each stroke goes 25 world units, beyond the StrokeLength of 20.
            float far = 25 * Screen.height / 10f;

            // Runs two drags with opposite starting sides. Each drag swings past the stroke length
            // on both sides three times.
            foreach (int[] sides in new[] { new[] { -1, 1, -1, 1, -1, 1 }, new[] { 1, -1, 1, -1, 1, -1 } })
            {
                var eventData = new PointerEventData { position = start };
                stroke.BeginOnDrag(eventData, target);
                foreach (int side in sides)
                {
                    eventData.position = new Vector2(start.x + side * far, start.y);
                    stroke.Draging(eventData, target);
                }

                stroke.EndDrag(eventData, target);
            }

            // One event fires per drag, whichever side came first.
            Assert.Equal(2, fired);
        }
    }
}
