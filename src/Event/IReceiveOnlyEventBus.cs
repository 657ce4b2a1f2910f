/*
 * Receive-only side of an event bus, giving T messages as an observable.
 */
using System;

namespace PrimeFramework.Event
{

    public interface IReceiveOnlyEventBus<out T>
    {
        IObservable<T> ReceiveAsObservable();
    }
}
