/*
 * Read-only commander exposing completion state and observer subscription.
 */
using System;
using UniRx;

namespace PrimeFramework.Utilities
{
  public interface IReadOnlyCommander
  {
    ReadOnlyReactiveProperty<bool> IsCompleted { get; }

    IDisposable Subscribe(IObserver<Unit> observer);
  }
}
