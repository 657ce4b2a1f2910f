/*
 * Moves a GameObject with a single-touch drag: BeginOnDrag records the object's screen depth,
 * start position and offset from the pointer, Draging places it under the pointer at that depth
 * with disabled axes held at their start values, and EndDrag makes a last move and ends the drag;
 * the later two rely on state the first sets.
 */
using UnityEngine;
using UnityEngine.EventSystems;

// ReSharper disable once CheckNamespace
namespace PrimeFramework.Utilities
{
    public class DragEventSystem
    {
        public bool CanDrag { get; private set; }

        public bool XAxisEnable;
        
        public bool YAxisEnable;

        public bool ZAxisEnable;

        private Vector3 _screenPoint;

        private Vector3 _beginPosition;

        private Vector3 _offset;

        private float _lastTimeClick;

        public void BeginOnDrag(PointerEventData eventData, GameObject targetGameObject)
        {
            // Drag starts only when Input.touchCount reports exactly one touch; otherwise CanDrag
            // stays false and Draging does nothing.
            if (InputController.TouchCount() != 1)
                CanDrag = false;
            else
                CanDrag = true;

            if (!CanDrag)
                return;

            _screenPoint = Camera.main.WorldToScreenPoint(targetGameObject.transform.position);

            float x = UnityEngine.Input.mousePosition.x;
            float y = UnityEngine.Input.mousePosition.y;
            // The offset keeps the grab point: an object grabbed 0.5 units left of its centre
            // stays 0.5 units off the pointer while moving.
            _offset = targetGameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(x, y, _screenPoint.z));

            _beginPosition = targetGameObject.transform.position;
        }

        public void Draging(PointerEventData eventData, GameObject targetGameObject)
        {
            if (!CanDrag) return;
            
            float x = eventData.position.x;
            float y = eventData.position.y;
            var newScreenPoint = new Vector3(x, y, _screenPoint.z);
            Vector3 newWorldPoint = Camera.main.ScreenToWorldPoint(newScreenPoint) + _offset;

            var newPos = new Vector3(XAxisEnable ? newWorldPoint.x : _beginPosition.x,
                YAxisEnable ? newWorldPoint.y : _beginPosition.y,
                ZAxisEnable ? newWorldPoint.z : _beginPosition.z);

            targetGameObject.transform.position = newPos;
        }
        
        public void EndDrag(PointerEventData eventData, GameObject targetGameObject)
        {
            Draging(eventData, targetGameObject);
            CanDrag = false;
        }
    }
}
