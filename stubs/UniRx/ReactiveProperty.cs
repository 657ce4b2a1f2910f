// A replacement for UniRx: the reactive properties and collections that the library calls, handed on to System.Reactive.
extern alias rx;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using RxSubjects = rx::System.Reactive.Subjects;

namespace UniRx
{
    /// <summary>
    /// A value that notifies its changes; each new subscriber gets the current value first.
    /// </summary>
    [Serializable]
    public class ReactiveProperty<T> : IObservable<T>
    {
        [SerializeField] private T value;
        private readonly RxSubjects.Subject<T> _changes = new RxSubjects.Subject<T>();

        public ReactiveProperty()
        {
        }

        public ReactiveProperty(T initialValue)
        {
            value = initialValue;
        }

        /// <summary>
        /// Setting an equal value notifies nothing.
        /// </summary>
        public T Value
        {
            get => value;
            set
            {
                if (!EqualityComparer<T>.Default.Equals(this.value, value))
                {
                    SetValueAndForceNotify(value);
                }
            }
        }

        public void SetValueAndForceNotify(T value)
        {
            this.value = value;
            _changes.OnNext(value);
        }

        public IDisposable Subscribe(IObserver<T> observer)
        {
            observer.OnNext(value);
            return _changes.Subscribe(observer);
        }
    }

    [Serializable]
    public class BoolReactiveProperty : ReactiveProperty<bool>
    {
        public BoolReactiveProperty()
        {
        }

        public BoolReactiveProperty(bool initialValue) : base(initialValue)
        {
        }
    }

    [Serializable]
    public class FloatReactiveProperty : ReactiveProperty<float>
    {
        public FloatReactiveProperty()
        {
        }

        public FloatReactiveProperty(float initialValue) : base(initialValue)
        {
        }
    }

    /// <summary>
    /// The latest value of a source, readable and observable.
    /// </summary>
    public class ReadOnlyReactiveProperty<T> : IObservable<T>
    {
        private readonly ReactiveProperty<T> _latest = new ReactiveProperty<T>();

        public ReadOnlyReactiveProperty(IObservable<T> source)
        {
            source.Subscribe(value => _latest.Value = value);
        }

        public T Value => _latest.Value;

        /// <summary>
        /// Before the source publishes, subscribers get default(T) here. UniRx's
        /// ReadOnlyReactiveProperty gives them nothing until a first value arrives.
        /// </summary>
        public IDisposable Subscribe(IObserver<T> observer) => _latest.Subscribe(observer);
    }

    /// <summary>
    /// Changes are not notified in this stub, unlike UniRx's ReactiveCollection with its ObserveAdd
    /// and ObserveRemove streams.
    /// </summary>
    public class ReactiveCollection<T> : Collection<T>
    {
    }

    public interface IReadOnlyReactiveDictionary<TKey, TValue>
    {
        int Count { get; }

        TValue this[TKey key] { get; }

        bool ContainsKey(TKey key);

        bool TryGetValue(TKey key, out TValue value);
    }

    /// <summary>
    /// A plain Dictionary that notifies nothing, unlike UniRx's ReactiveDictionary with its
    /// ObserveAdd and ObserveRemove streams.
    /// </summary>
    public class ReactiveDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IReadOnlyReactiveDictionary<TKey, TValue>
    {
    }
}
