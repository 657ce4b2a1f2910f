/*
 * Rounds to multiples of a step and splits an integer into near-equal whole parts.
 */
using System;
using System.Collections.Generic;

namespace PrimeFramework.Utilities.Extends
{
    public class MathUtility
    {
        public static double MultipleFloor(double value, double multiple)
        {
            return Math.Floor(value / multiple) * multiple;
        }

        public static double MultipleRound(double value, double multiple)
        {
            // Adding half a step before flooring rounds halves up: 7.3 to a multiple of 0.5 gives
            // 7.5.
            return MultipleFloor(value + multiple * 0.5, multiple);
        }

        public static IList<int> EqualityShare(int count, int sum)
        {
            var result = new List<int>(count);
            // (sum + i) / count spreads the remainder over the last parts: count 3, sum 10 gives
            // 3, 3, 4.
            for (var i = 0; i < count; i++)
                result.Add((sum + i) / count);

            return result;
        }

        public static int EqualityShareAt(int count, int sum, int index)
        {
            return (sum + index) / count;
        }
    }
}
