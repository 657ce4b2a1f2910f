/*
 * Extends ActorBase with a reactive awake flag, a set of editing permissions and an area, and
 * requires subclasses to implement Play, Edit and Area.
 */
#region

using PrimeFramework.Actor.Operator;
using System;
using PrimeFramework.Actor.Editable;
using UnityEngine;
using UniRx;

#endregion

namespace PrimeFramework.Actor.Editable
{
    [Serializable]
    public abstract class EditableActor : ActorBase, IEditableActor
    {
        public Sleepiness Sleepiness = new Sleepiness();
        public Operator.Editable Editable;
        public abstract IArea Area { get; protected set; }

        public abstract void Play();

        public abstract void Edit();
    }

    public class Sleepiness
    {
        /// <summary>
        /// Starts false. Subscribers hear only real changes from WakeUp or Sleep, because a
        /// reactive property skips assignments of an equal value.
        /// </summary>
        public BoolReactiveProperty IsAwake { get; private set; } = new BoolReactiveProperty();

        public void WakeUp()
        {
            IsAwake.Value = true;
        }

        public void Sleep()
        {
            IsAwake.Value = false;
        }
    }
}
