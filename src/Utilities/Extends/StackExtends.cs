/*
 * Adds IsEmpty to Stack<T>: true when Count is zero.
 */
using System.Collections.Generic;

namespace PrimeFramework.Utilities.Extends
{
    public static class StackExtends
    {
        public static bool IsEmpty<T>(this Stack<T> self)
        {
            return self.Count == 0;
        }
    }
}
