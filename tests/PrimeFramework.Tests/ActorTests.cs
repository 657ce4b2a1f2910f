/*
 * Checks how actors register with the Act manager and how the Editable option presets behave. An
 * actor added to a GameObject can be found by name, by category and in the flat actor list. It
 * leaves all three once its GameObject is destroyed and a frame passes.
 */
using System.Linq;
using PrimeFramework.Actor;
using PrimeFramework.Actor.Operator;
using PrimeFramework.DI;
using UnityEngine;
using Xunit;

namespace PrimeFramework.Tests
{
    public class ActorTests
    {
        /// <summary>
        /// With no override, this actor is listed under its class name, "Lamp", in the "Default"
        /// category.
        /// </summary>
        private class Lamp : ActorBase
        {
        }

        private class NamedLamp : ActorBase
        {
            /// <summary>
            /// The name is set ahead of the base call, and the actor is then found under "Hall".
            /// </summary>
            protected override void OverWriteInformation()
            {
                Information.Name = "Hall";
                base.OverWriteInformation();
            }
        }

        [Fact]
        public void AnAddedActorIsRegisteredUntilItsGameObjectIsDestroyed()
        {
            Engine.Start();
            var act = Container.BindToManager<Act>();
            var lamp = new GameObject("lamp").AddComponent<Lamp>();
            var named = new GameObject("named").AddComponent<NamedLamp>();

            Assert.Same(lamp, act.NameDictionary["Lamp"].Single());
            Assert.Same(named, act.NameDictionary["Hall"].Single());
            Assert.True(act.CategoryDictionary.Contains("Default", lamp));
            Assert.Single(act.Actors, actor => ReferenceEquals(actor, lamp));

            Object.Destroy(lamp.gameObject);
            // Destroy takes effect only at the end of a frame, so the checks below need one step
            // first.
            EngineHost.Step();

            Assert.False(act.NameDictionary.ContainsKey("Lamp"));
            Assert.False(act.CategoryDictionary.Contains("Default", lamp));
            Assert.DoesNotContain(act.Actors, actor => ReferenceEquals(actor, lamp));
            Assert.True(act.CategoryDictionary.Contains("Default", named));
            Object.Destroy(named.gameObject);
            EngineHost.Step();
        }

        [Fact]
        public void DeniedPresetDeniesEveryOptionThatTheAllowPresetAllows()
        {
            var editable = new Editable { MaxScale = 2, MinScale = 1 };
            editable.SetBasicOptionAllow();
            Assert.True(editable.CanDelete && editable.CanRotate && editable.CanScale && editable.CanMove && editable.CanFrontSurface && editable.CanBackSurface);

            // The denied preset clears all six flags and leaves the scale bounds of 2 and 1
            // untouched.
            editable.SetAllBasicOptionDenied();

            Assert.False(editable.CanDelete || editable.CanRotate || editable.CanScale || editable.CanMove || editable.CanFrontSurface || editable.CanBackSurface);
            Assert.Equal((2f, 1f), (editable.MaxScale, editable.MinScale));
        }
    }
}
