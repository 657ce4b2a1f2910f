// A replacement for UniRx: Unit, the subjects and disposables that the library calls, handed on to System.Reactive.
extern alias rx;
using System;
using System.Runtime.CompilerServices;
using RxDisposables = rx::System.Reactive.Disposables;
using RxSubjects = rx::System.Reactive.Subjects;
using RxSubscribe = rx::System.ObservableExtensions;

namespace UniRx
{
    /// <summary>
    /// The one value of a notification that carries no data.
    /// </summary>
    public struct Unit
    {
        public static readonly Unit Default = new Unit();
    }

    public sealed class Subject<T> : IObserver<T>, IObservable<T>
    {
        private readonly RxSubjects.Subject<T> _subject = new RxSubjects.Subject<T>();

        public void OnNext(T value) => _subject.OnNext(value);
        public void OnError(Exception error) => _subject.OnError(error);
        public void OnCompleted() => _subject.OnCompleted();
        public IDisposable Subscribe(IObserver<T> observer) => _subject.Subscribe(observer);
    }

    /// <summary>
    /// Keeps the last value and gives it, with completion, to every subscriber once completed; awaitable.
    /// </summary>
    public sealed class AsyncSubject<T> : IObserver<T>, IObservable<T>, IDisposable, INotifyCompletion
    {
        private readonly RxSubjects.AsyncSubject<T> _subject = new RxSubjects.AsyncSubject<T>();

        public bool IsCompleted => _subject.IsCompleted;
        public void OnNext(T value) => _subject.OnNext(value);
        public void OnError(Exception error) => _subject.OnError(error);
        public void OnCompleted() => _subject.OnCompleted();
        public IDisposable Subscribe(IObserver<T> observer) => _subject.Subscribe(observer);
        public void Dispose() => _subject.Dispose();
        public AsyncSubject<T> GetAwaiter() => this;
        public T GetResult() => _subject.GetResult();

        /// <summary>
        /// The continuation runs on completion, on the engine's thread.
        /// </summary>
        public void OnCompleted(Action continuation) => RxSubscribe.Subscribe(_subject, _ => { }, _ => continuation(), continuation);
    }

    public sealed class CompositeDisposable : IDisposable
    {
        private readonly RxDisposables.CompositeDisposable _disposables = new RxDisposables.CompositeDisposable();

        /// <summary>
        /// Once disposed, what is added is disposed at once.
        /// </summary>
        public void Add(IDisposable item) => _disposables.Add(item);
        public void Dispose() => _disposables.Dispose();
    }

    public static class Disposable
    {
        public static readonly IDisposable Empty = RxDisposables.Disposable.Empty;
    }
}
