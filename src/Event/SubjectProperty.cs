/*
 * Wraps a subject that callers push into through Observer(), and remembers the last value pushed.
 * ToHotAsObservable replays that value to a late subscriber. AsObservable gives only later values,
 * and TakeOnceAsObservable gives the next one.
 */
using System;
using UniRx;

namespace PrimeFramework.Event
{
    /// <summary>
    /// A subject whose values are pushed through Observer() and read through the read-only views.
    /// </summary>
    public class SubjectProperty<TArgs> : IReadOnlySubjectProperty<TArgs>, IExecuteSubjectProperty<TArgs>, IObserver<TArgs>
    {
        private readonly Subject<TArgs> _subject = new Subject<TArgs>();
        /// <summary>
        /// This is kept apart from _latest so that a published default value, such as 0 or null, is
        /// still replayed.
        /// </summary>
        private bool _isPublished;
        private TArgs _latest;

        public IObservable<TArgs> AsObservable => _subject;

        public IObservable<TArgs> TakeOnceAsObservable => _subject.Take(1);

        public IObservable<TArgs> ToHotAsObservable => Observable.Create<TArgs>(observer =>
        {
            if (_isPublished)
            {
                observer.OnNext(_latest);
            }

            return _subject.Subscribe(observer);
        });

        public IObserver<TArgs> Observer()
        {
            return this;
        }

        void IObserver<TArgs>.OnNext(TArgs value)
        {
            _isPublished = true;
            _latest = value;
            _subject.OnNext(value);
        }

        void IObserver<TArgs>.OnError(Exception error) => _subject.OnError(error);

        void IObserver<TArgs>.OnCompleted() => _subject.OnCompleted();
    }
}
