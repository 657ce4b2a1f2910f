using System;

namespace PrimeFramework.Audio
{
    /// <summary>
    /// When and how far a pool of sources shrinks.
    /// </summary>
    [Serializable]
    public class Shrinker
    {
        /// <summary>
        /// Seconds between shrinks.
        /// </summary>
        public float Time = 30f;

        /// <summary>
        /// Share of the pooled sources removed at each shrink, from 0 to 1.
        /// </summary>
        public float Percent = 0.5f;

        /// <summary>
        /// Pooled sources that are always kept.
        /// </summary>
        public int MinSize = 1;
    }
}
