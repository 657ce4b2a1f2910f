using System;
using UniRx;
using UnityEngine;

namespace PrimeFramework.Utilities.Extends
{
    // ReSharper disable once InconsistentNaming
    public static class Int32Extensions
    {
        /// <summary>
        /// The callback receives 1-based counts. A count of zero or less runs nothing.
        /// </summary>
        public static void Times(this int loopCount, Action<int> loop)
        {
            for (var i = 0; i < loopCount; i++)
                loop.Invoke(i + 1);
        }

        /// <summary>
        /// Each observable is awaited before the next one starts. Because the method is async void,
        /// callers cannot await it, and exceptions do not reach them.
        /// </summary>
        public static async void TimesAsync<T>(this int loopCount, Func<int, IObservable<T>> loop)
        {
            for (var i = 0; i < loopCount; i++)
                await loop.Invoke(i + 1);
        }

        /// <summary>
        /// Uses floor(log10)+1 of the absolute value in double, so 12345 gives log10 ≈ 4.09, which
        /// yields 5, and a minus sign is not counted. Zero is special-cased to 1.
        /// </summary>
        public static int Digit(this int self) => self == 0 ? 1 : (int) Math.Log10(Math.Abs((double) self)) + 1;
    }
}
