/*
 * Keeps a live registry of actors, indexed by name and by category. Each actor publishes the Add
 * event in Awake and gets back the static Destroyed event, which it publishes in OnDestroy. The
 * subscriptions set up in InstallBindings turn those two events into inserts into and removals
 * from both multi-dictionaries.
 */
#region

using PrimeFramework.DI;
using PrimeFramework.Event;
using PrimeFramework.Utilities;
using System.Collections.Generic;
using System.Linq;
using UniRx;
using UnityEngine;

#endregion

namespace PrimeFramework.Actor
{
    /// <summary>
    /// 生成されたActorBaseの一括管理クラス
    /// </summary>
    public class Act : BaseManager
    {
        /// <summary>
        /// Publishing an actor here returns the shared Destroyed event as the result, so the actor
        /// holds the event that will later unregister it.
        /// </summary>
        public readonly AnchorEventResult<EventEnum, ActorBase, AnchorEvent<EventEnum, ActorBase>> Add
            = new AnchorEventResult<EventEnum, ActorBase, AnchorEvent<EventEnum, ActorBase>>(EventEnum.Add,
                (arg) => Destroyed);

        private readonly MultiDictionary<string, ActorBase> _nameDictionary
            = new MultiDictionary<string, ActorBase>();

        private readonly MultiDictionary<string, ActorBase> _categoryDictionary
            = new MultiDictionary<string, ActorBase>();

        /// <summary>
        /// Static, so every actor shares one destroyed channel.
        /// </summary>
        private static readonly AnchorEvent<EventEnum, ActorBase> Destroyed
            = new AnchorEvent<EventEnum, ActorBase>(EventEnum.Destroyed);

        public IReadOnlyMultiDictionary<string, ActorBase> NameDictionary => _nameDictionary;
        public IReadOnlyMultiDictionary<string, ActorBase> CategoryDictionary => _categoryDictionary;

        [RuntimeInitializeOnLoadMethod]
        private static void Initialize()
        {
            Container.BindToManager<Act>();
        }

        protected override void InstallBindings(ModuleInject inject)
        {
            base.InstallBindings(inject);

            // Each actor is stored under its Name and Category as they are at that moment.
            // AddTo(this) ties both subscriptions to this manager's lifetime.
            Add.ReceiveAsObservable.Subscribe(anchor =>
            {
                _nameDictionary.Add(anchor.Argument.CommonInformation.Name, anchor.Argument);
                _categoryDictionary.Add(anchor.Argument.CommonInformation.Category, anchor.Argument);
            }).AddTo(this);

            // The keys are read again at destroy time and must match those used when the actor was
            // added.
            Destroyed.ReceiveAsObservable.Subscribe(anchor =>
            {
                _nameDictionary.Remove(anchor.Argument.CommonInformation.Name, anchor.Argument);
                _categoryDictionary.Remove(anchor.Argument.CommonInformation.Category, anchor.Argument);
            }).AddTo(this);
        }

        /// <summary>
        /// The Add handler puts each actor into both dictionaries, so Distinct removes the
        /// duplicates. ToList returns a snapshot that later adds or removals do not change.
        /// </summary>
        public IEnumerable<ActorBase> Actors
            => _nameDictionary.ValueSelectMany().Concat(_categoryDictionary.ValueSelectMany()).Distinct().ToList();

        public enum EventEnum
        {
            Add,
            Destroyed
        }
    }
}
