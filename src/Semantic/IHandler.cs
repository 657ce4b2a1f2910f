/*
 * Streams actions, each of which is given an ISerializer to work with.
 */
using System;

namespace PrimeFramework.Semantic
{
  public interface IHandler
  {
    IObservable<Action<ISerializer>> AddSerializableAsObsavable();
  }
}
