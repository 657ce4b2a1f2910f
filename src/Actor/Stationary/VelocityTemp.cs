/*
 * Takes a snapshot of a 3D or 2D rigidbody's velocities and kinematic flag so they can be read
 * back later. HasVelocity reports whether any snapshot has been taken.
 */
#region

using UnityEngine;

#endregion

namespace PrimeFramework.Actor.Stationary
{
    public class VelocityTemp : MonoBehaviour
    {
        private bool _isInitialized = false;

        private Vector3 _angularVelocity;
        public Vector3 AngularVelocity => _angularVelocity;
        private Vector3 _velocity;
        public Vector3 Velocity => _velocity;
        /// <summary>
        /// The 2D overload stores its scalar angular velocity in x, so this returns that value.
        /// </summary>
        public float AngularVelocityTo2D => _angularVelocity.x;
        private bool _isKinematic;
        public bool IsKinematic => _isKinematic;
        private bool _isSimulated;
        public bool IsSimulated => _isSimulated;

        public void SetTemp(Rigidbody rigid)
        {
            _angularVelocity = rigid.angularVelocity;
            _velocity = rigid.velocity;
            _isKinematic = rigid.isKinematic;
            _isInitialized = true;
        }

        /// <summary>
        /// The Vector2 velocity is widened with z set to 0. Only this overload writes the simulated
        /// flag; after the 3D overload, IsSimulated keeps its earlier value.
        /// </summary>
        public void SetTemp(Rigidbody2D rigid, bool isSimulated)
        {
            _angularVelocity.x = rigid.angularVelocity;
            _velocity = rigid.velocity;
            _isKinematic = rigid.isKinematic;
            _isInitialized = true;
            _isSimulated = isSimulated;
        }

        public bool HasVelocity => _isInitialized;
    }
}
