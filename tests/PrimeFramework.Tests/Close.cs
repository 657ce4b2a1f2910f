using System;
using System.Collections.Generic;

namespace PrimeFramework.Tests
{
    /// <summary>
    /// Compares floats, or tuples of them, to within a thousandth.
    /// </summary>
    internal class Close : IEqualityComparer<(float, float, float)>
    {
        public bool Equals((float, float, float) a, (float, float, float) b)
        {
            return Math.Abs(a.Item1 - b.Item1) < 1e-3 && Math.Abs(a.Item2 - b.Item2) < 1e-3 && Math.Abs(a.Item3 - b.Item3) < 1e-3;
        }

        public int GetHashCode((float, float, float) value) => 0;
    }
}
