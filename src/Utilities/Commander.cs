/*
 * Acts as a one-shot completion signal: Done pushes a single Unit through an AsyncSubject and
 * completes it, so subscribers, including those that join afterwards, receive that value once, and
 * IsCompleted mirrors the same state as a reactive bool. A lock serialises Done, Subscribe and
 * Dispose.
 */
using System;
using UniRx;

// ReSharper disable once CheckNamespace
namespace PrimeFramework.Utilities
{
    public class Commander : IObservable<Unit>, IDisposable, IReadOnlyCommander
    {
        private readonly AsyncSubject<Unit> _asyncSubject = new AsyncSubject<Unit>();
        private readonly BoolReactiveProperty _isCompleted = new BoolReactiveProperty();
        private readonly object _lockObject = new object();
    
        public ReadOnlyReactiveProperty<bool> IsCompleted => _isCompleted.ToReadOnlyReactiveProperty();

        public void Done() {
            lock (_lockObject) {
                // Repeat calls return here, so the value is emitted and IsCompleted set only once.
                if (_asyncSubject.IsCompleted)
                    return;
                // ReSharper disable once RedundantNameQualifier
                _asyncSubject.OnNext(Unit.Default);
                _asyncSubject.OnCompleted();
                _isCompleted.Value = true;
            }
        }

        public IDisposable Subscribe(IObserver<Unit> observer) {
            lock (_lockObject)
                return _asyncSubject.Subscribe(observer);
        }

        public void Dispose() {
            lock (_lockObject)
                _asyncSubject.Dispose();
        }
    }
}
