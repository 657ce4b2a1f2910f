/*
 * Checks pausing and resuming 3D and 2D rigidbodies. Pause stores the motion and stops the body,
 * and resume gives the motion back. The paused state is cleared a frame later.
 */
using PrimeFramework.Actor.Stationary;
using PrimeFramework.Utilities.Extends;
using UnityEngine;
using Xunit;

namespace PrimeFramework.Tests
{
    public class PhysicsTests
    {
        [Fact]
        public void PauseKeepsTheMotionThatResumeGivesBack()
        {
            var body = new GameObject("body").AddComponent<Rigidbody>();
            body.velocity = new Vector3(1, 2, 3);
            body.angularVelocity = new Vector3(0, 4, 0);

            body.Pause();
            // Pausing twice does not overwrite the stored motion with zeros; resume still restores
            // 2 and 4.
            body.Pause();
            Assert.True(body.IsPaused());
            Assert.Equal((0f, true), (body.velocity.y, body.isKinematic));

            body.Resume();
            Assert.Equal((2f, 4f, false), (body.velocity.y, body.angularVelocity.y, body.isKinematic));
            EngineHost.Step();
            // After one frame the body no longer reads as paused, and the VelocityTemp component
            // is gone.
            Assert.False(body.IsPaused());
            Assert.Null(body.gameObject.GetComponent<VelocityTemp>());
        }

        [Fact]
        public void Pause2DStopsSimulatingAndLeavesStaticBodiesAsTheyAre()
        {
            var body = new GameObject("body").AddComponent<Rigidbody2D>();
            body.velocity = new Vector2(1, 2);
            body.angularVelocity = 5;

            body.Pause();
            // In 2D, pausing zeroes both velocities and turns simulation off instead of using
            // kinematic mode.
            Assert.Equal((0f, 0f, false), (body.velocity.x, body.angularVelocity, body.simulated));
            Assert.True(body.IsPaused());
            body.Resume();
            Assert.Equal((2f, 5f, true), (body.velocity.y, body.angularVelocity, body.simulated));
            EngineHost.Step();

            body.bodyType = RigidbodyType2D.Static;
            body.Pause();
            // On a static body, pause leaves the velocity at 2.
            Assert.Equal((2f, false), (body.velocity.y, body.simulated));
        }
    }
}
