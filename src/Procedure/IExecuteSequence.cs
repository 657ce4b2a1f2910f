/*
 * Runs a sequence from a start value through a function and returns a Unit stream.
 */
using System;
using UniRx;

namespace PrimeFramework.Procedure
{
  public interface IExecuteSequence<TStart, in TEnd>
  {
    IObservable<Unit> ExecuteAsObservable(TStart start, Func<TStart, TEnd> func);
  }
}
