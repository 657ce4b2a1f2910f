/*
 * Base component for actors. On Awake it fills in a default name and then registers itself with
 * the Act manager, keeping the returned event so it can unregister on destroy. It also carries a
 * serialized generation id that is created lazily.
 */
#region

using System;
using PrimeFramework.Actor.Operator;
using PrimeFramework.DI;
using PrimeFramework.Event;
using PrimeFramework.Utilities;
using PrimeFramework.Utilities.Attribute;
using PrimeFramework.Utilities.Extends;
using UnityEngine;

#endregion

namespace PrimeFramework.Actor
{
    /// <summary>
    /// Actor基底クラス
    /// NonSerialized以外は全てのフィールドはSerializable
    /// </summary>
    [DisallowMultipleComponent]
    [Serializable]
    public abstract class ActorBase : MonoBehaviour
    {
        [ReadOnlyField]
        [SerializeField]
        private string _generationId;

        public string GenerationId
        {
            // The id is created on first read when empty and stored in the serialized field, so
            // later reads and saved scenes keep it. A GUID becomes 32 hex characters once the
            // hyphens are stripped. Assigning an empty string makes the next read generate a fresh
            // id.
            get
            {
                if (string.IsNullOrEmpty(_generationId))
                {
                    return _generationId = GenerateGuid();
                }
                return _generationId;
            }
            set { _generationId = value; }
        }

        [SerializeField] protected CommonInformation Information = new CommonInformation();
        private AnchorEvent<Act.EventEnum, ActorBase> _destroyedEvent;
        private static string GenerateGuid() => Guid.NewGuid().ToString().Replace("-", string.Empty);
        public IReadOnlyCommonInformation CommonInformation => Information;

        protected virtual void Awake()
        {
            // Runs before registration because Act stores the actor under its Name.
            OverWriteInformation();
            _destroyedEvent = this.GetManager<Act>().Add.Publish(this, false);
        }

        protected virtual void OnDestroy()
        {
            _destroyedEvent.Publish(this, false);
        }

        /// <summary>
        /// Overrides should call the base method, or an empty name stays empty.
        /// </summary>
        protected virtual void OverWriteInformation()
        {
            FixDefaultName();
        }

        /// <summary>
        /// Unity calls Reset when the component is added or reset in the editor, so the default
        /// name appears in the inspector before play.
        /// </summary>
        private void Reset()
        {
            FixDefaultName();
        }

        private void FixDefaultName()
        {
            // For a subclass named Player with an empty name, Name becomes "Player", the runtime
            // type and not ActorBase.
            if (Information.Name.IsNullOrEmpty())
            {
                Information.Name = GetClassName();
            }
        }

        private string GetClassName()
        {
            return GetType().Name;
        }
    }
}
