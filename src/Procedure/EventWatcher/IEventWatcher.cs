/*
 * Defines the watcher states and a watcher that reports its current state reactively, starts or
 * restarts watching as Unit streams, and signals when it finishes.
 */
using System;
using PrimeFramework.Event;
using UniRx;

namespace PrimeFramework.Procedure.EventWatcher
{
  public enum StateEnum
  {
    Watching,
    Stopping,
    Pausing,
    Finished
  }

  public interface IEventWatcher
  {
    ReadOnlyReactiveProperty<StateEnum> StateProperty { get; }

    IObservable<Unit> WatchAsObservable();

    IObservable<Unit> RewatchingAsObservable();

    IReadOnlySubjectProperty<Unit> Finished { get; }
  }
}
