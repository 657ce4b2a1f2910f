/*
 * Pauses and resumes 3D and 2D rigidbodies by keeping their state in a VelocityTemp component on
 * the same GameObject. Pause records the body through SetTemp, then freezes it: a 3D body is
 * zeroed and made kinematic, a 2D body is zeroed unless Static and taken out of simulation. Resume
 * writes the stored values back and destroys the VelocityTemp. A body counts as paused only while
 * VelocityTemp exists, reports HasVelocity, and the body is still kinematic or, for 2D, kinematic
 * or unsimulated.
 */
using System;
using PrimeFramework.Actor.Stationary;
using UnityEngine;
using Object = UnityEngine.Object;

namespace PrimeFramework.Utilities.Extends
{
    public static class RigidBodyExtends
    {
        public static void ZeroVelocity(this Rigidbody rigidbody)
        {
            rigidbody.velocity = Vector3.zero;
            rigidbody.angularVelocity = Vector3.zero;
        }

        public static void ZeroVelocity(this Rigidbody2D rigidbody)
        {
            rigidbody.velocity = Vector2.zero;
            rigidbody.angularVelocity = 0f;
        }

        /// <summary>
        /// <para>!!!!</para>
        /// ・停止状態に
        /// ・すでに停止状態の場合意味がないためreturn
        /// </summary>
        public static void Pause(this Rigidbody rigidbody)
        {
            // Skipping an already paused body keeps SetTemp from running again on a frozen body.
            if (rigidbody.IsStationaryState()) return;
            var tempComponent = rigidbody.gameObject.AddDisallowMultipleComponent<VelocityTemp>();
            tempComponent.SetTemp(rigidbody);

            rigidbody.velocity = Vector2.zero;
            rigidbody.angularVelocity = Vector3.zero;
            rigidbody.isKinematic = true;
        }

        public static void Pause(this Rigidbody2D rigidbody)
        {
            if (rigidbody.IsStationaryState()) return;
            var tempComponent = rigidbody.gameObject.AddDisallowMultipleComponent<VelocityTemp>();
            // simulated is recorded before it is switched off below, so Resume can restore it.
            tempComponent.SetTemp(rigidbody, rigidbody.simulated);

            // Velocities are only written for Dynamic or Kinematic 2D bodies; a Static body is
            // left as is.
            if (rigidbody.bodyType != RigidbodyType2D.Static)
            {
                rigidbody.velocity = Vector2.zero;
                rigidbody.angularVelocity = 0f;
            }
            rigidbody.simulated = false;
        }

        public static void Resume(this Rigidbody rigidbody)
        {
            // Resume does nothing unless IsStationaryState holds, so a body whose isKinematic was
            // cleared elsewhere keeps its VelocityTemp.
            if (!rigidbody.IsStationaryState()) return;
            var (hasTemp, tempComponent) = rigidbody.gameObject.HasComponent<VelocityTemp>();
            if (!hasTemp) return;
            
            rigidbody.isKinematic = tempComponent.IsKinematic;
            rigidbody.velocity = tempComponent.Velocity;
            rigidbody.angularVelocity = tempComponent.AngularVelocity;
            // Object.Destroy takes effect at the end of the frame, so VelocityTemp is still
            // present until then.
            Object.Destroy(tempComponent);
        }

        public static void Resume(this Rigidbody2D rigidbody)
        {
            if (!rigidbody.IsStationaryState()) return;
            var (hasTemp, tempComponent) = rigidbody.gameObject.HasComponent<VelocityTemp>();
            if (!hasTemp) return;
            
            rigidbody.simulated = tempComponent.IsSimulated;
            if (rigidbody.bodyType != RigidbodyType2D.Static)
            {
                rigidbody.velocity = tempComponent.Velocity;
                rigidbody.angularVelocity = tempComponent.AngularVelocityTo2D;
            }
            Object.Destroy(tempComponent);
        }

        public static bool IsPaused(this Rigidbody rigidbody)
        {
            return rigidbody.IsStationaryState();
        }

        public static bool IsPaused(this Rigidbody2D rigidbody)
        {
            return rigidbody.IsStationaryState();
        }

        public static bool IsStationaryState(this Rigidbody rigidbody)
        {
            var (hasTemp, tempComponent) = rigidbody.gameObject.HasComponent<VelocityTemp>();
            return hasTemp && tempComponent.HasVelocity && rigidbody.isKinematic;
        }

        public static bool IsStationaryState(this Rigidbody2D rigidbody)
        {
            var (hasTemp, tempComponent) = rigidbody.gameObject.HasComponent<VelocityTemp>();
            return hasTemp && tempComponent.HasVelocity && (rigidbody.isKinematic || rigidbody.simulated == false);
        }
    }
}
