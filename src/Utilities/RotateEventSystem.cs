/*
 * Spins a GameObject around its local forward axis from horizontal drag motion; BeginOnDrag
 * records the starting x that the first Draging call compares against.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace PrimeFramework.Utilities
{
#pragma warning disable 0649
    public class RotateEventSystem
    {
        public float Power = 3F;

        private Vector3 _offset;
        private float _previousX;
        private Vector3 _screenPoint;
        private Vector3 _beginRotateVector3;

        public void BeginOnDrag(PointerEventData eventData, GameObject targetGameObject)
        {
            _previousX = eventData.position.x;
        }


        public void Draging(PointerEventData eventData, GameObject targetGameObject)
        {
            float curx = eventData.position.x;
            int dir = 1;
            // Moving right makes the difference negative, so dir is -1; no movement keeps +1, so
            // every call turns by Power degrees.
            if (_previousX - curx < 0)
            {
                dir = -1;
            }

            targetGameObject.transform.Rotate(Vector3.forward, dir * Power);

            _previousX = curx;
        }
    }
}

#pragma warning restore 0649
