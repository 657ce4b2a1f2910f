/*
 * Captures a Transform's world position, world Euler angles and local scale at construction.
 * ReflectOnTransform writes the same three values back onto any Transform.
 */
using System;
using UnityEngine;

namespace PrimeFramework.Actor
{
    [Serializable]
    public sealed class StorableTransform
    {
        [SerializeField] private readonly Vector3 _position;
        [SerializeField] private readonly float _eulerAnglesX;
        [SerializeField] private readonly float _eulerAnglesY;
        [SerializeField] private readonly float _eulerAnglesZ;
        [SerializeField] private readonly Vector3 _scale;

        public StorableTransform(Transform transform)
        {
            _position = transform.position;
            _eulerAnglesX = transform.eulerAngles.x;
            _eulerAnglesY = transform.eulerAngles.y;
            _eulerAnglesZ = transform.eulerAngles.z;
            _scale = transform.localScale;
        }

        public void ReflectOnTransform(Transform transform)
        {
            transform.position = _position;
            // Unity may later report different but equivalent angles (for example 10 instead of
            // 370); the rotation itself is the same.
            transform.eulerAngles = new Vector3(_eulerAnglesX, _eulerAnglesY, _eulerAnglesZ);
            // Scale is local, so under a parent with a different scale the world size differs from
            // the one captured.
            transform.localScale = _scale;
        }
    }
}
