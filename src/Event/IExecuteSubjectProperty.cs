/*
 * Gives access to an observer that pushes TArgs values into a subject.
 */
using System;

namespace PrimeFramework.Event
{
    public interface IExecuteSubjectProperty<TArgs>
    {
        IObserver<TArgs> Observer();
    }
}
