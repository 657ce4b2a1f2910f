/*
 * Registers a receiver that answers each message with an async Unit stream; the registration is
 * returned as an IDisposable.
 */
using System;
using UniRx;

namespace PrimeFramework.Event
{

    public interface IReadOnlyAsyncEventBus<out T>
    {
        IDisposable Recieve(Func<T, IObservable<Unit>> asyncMessageReceiver);
    }
}
