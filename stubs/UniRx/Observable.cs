// A replacement for UniRx: the observable operators and extensions that the library calls, handed on to System.Reactive.
extern alias rx;
using System;
using UnityEngine;
using Rx = rx::System.Reactive.Linq.Observable;
using RxSubscribe = rx::System.ObservableExtensions;

namespace UniRx
{
    public static class Observable
    {
        public static IObservable<T> Create<T>(Func<IObserver<T>, IDisposable> subscribe) => Rx.Create(subscribe);

        /// <summary>
        /// The frame count since subscription, once every frame of the engine.
        /// </summary>
        public static IObservable<long> EveryUpdate()
        {
            return Rx.Create<long>(observer =>
            {
                long frame = 0;
                Action handler = () => observer.OnNext(frame++);
                EngineHost.Updated += handler;
                return () => EngineHost.Updated -= handler;
            });
        }

        /// <summary>
        /// One value on the next frame, then completion.
        /// </summary>
        public static IObservable<Unit> NextFrame() => Rx.Select(Rx.Take(EveryUpdate(), 1), _ => Unit.Default);

        public static IObservable<TResult> Select<T, TResult>(this IObservable<T> source, Func<T, TResult> selector) => Rx.Select(source, selector);

        public static IObservable<T> TakeWhile<T>(this IObservable<T> source, Func<T, bool> predicate) => Rx.TakeWhile(source, predicate);

        public static IObservable<T> Take<T>(this IObservable<T> source, int count) => Rx.Take(source, count);

        public static IObservable<T> DoOnCompleted<T>(this IObservable<T> source, Action onCompleted) => Rx.Do(source, _ => { }, onCompleted);

        public static IObservable<T> Concat<T>(this IObservable<T> source, IObservable<T> second) => Rx.Concat(source, second);
    }

    public static class ObservableExtensions
    {
        /// <summary>
        /// Without an error handler, an error is thrown.
        /// </summary>
        public static IDisposable Subscribe<T>(this IObservable<T> source) => RxSubscribe.Subscribe(source);

        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext) => RxSubscribe.Subscribe(source, onNext);

        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext, Action<Exception> onError) => RxSubscribe.Subscribe(source, onNext, onError);

        public static ReadOnlyReactiveProperty<T> ToReadOnlyReactiveProperty<T>(this IObservable<T> source) => new ReadOnlyReactiveProperty<T>(source);

        /// <summary>
        /// Awaiting an observable gives its last value once it completes.
        /// </summary>
        public static AsyncSubject<T> GetAwaiter<T>(this IObservable<T> source)
        {
            var subject = new AsyncSubject<T>();
            source.Subscribe(subject);
            return subject;
        }
    }

    public static class DisposableExtensions
    {
        /// <summary>
        /// Disposes when the component's GameObject is destroyed.
        /// </summary>
        public static T AddTo<T>(this T disposable, Component component) where T : IDisposable
        {
            if (component == null)
            {
                disposable.Dispose();
                return disposable;
            }

            ObservableDestroyTrigger trigger = component.GetComponent<ObservableDestroyTrigger>() ?? component.gameObject.AddComponent<ObservableDestroyTrigger>();
            trigger.Disposables.Add(disposable);
            return disposable;
        }
    }

    /// <summary>
    /// Ends what was added to it when its GameObject is destroyed.
    /// </summary>
    internal class ObservableDestroyTrigger : MonoBehaviour
    {
        internal readonly CompositeDisposable Disposables = new CompositeDisposable();

        private void OnDestroy() => Disposables.Dispose();
    }
}
