/*
 * Read-only side of a subject property, exposing three observable views of the same TArgs values.
 */
using System;

namespace PrimeFramework.Event
{

    public interface IReadOnlySubjectProperty<TArgs>
    {
        IObservable<TArgs> AsObservable { get; }

        /// <summary>
        /// 一回の購読で終了。
        /// </summary>
        IObservable<TArgs> TakeOnceAsObservable { get; }

        /// <summary>
        /// 将来か、Pubishを一回呼ばれた当時から購読。
        /// </summary>
        IObservable<TArgs> ToHotAsObservable { get; }
    }
}
