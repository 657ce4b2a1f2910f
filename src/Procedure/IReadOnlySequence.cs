/*
 * Read-only hooks of a start-to-end sequence: async buses for the Before, Do and After stages,
 * subject properties for Complete, DoBefore and DoAfter, and two Exception streams, OnError and
 * Finaly.
 */
using System;
using PrimeFramework.Event;
using UniRx;

namespace PrimeFramework.Procedure
{
  public interface IReadOnlySequence<TStart, TEnd>
  {
    IReadOnlyAsyncEventBus<TStart> Before { get; }

    IReadOnlyAsyncEventBus<TStart> Do { get; }

    IReadOnlyAsyncEventBus<TEnd> After { get; }

    IReadOnlySubjectProperty<TEnd> Complete { get; }

    IReadOnlySubjectProperty<TStart> DoBefore { get; }

    IReadOnlySubjectProperty<TEnd> DoAfter { get; }

    IReadOnlySubjectProperty<Exception> OnError { get; }

    IReadOnlySubjectProperty<Exception> Finaly { get; }
  }
}
