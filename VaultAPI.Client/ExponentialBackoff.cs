using System;

namespace VaultAPI.Client
{
    /// <summary>
    /// Returns delays between retries, delay time randomly distributed
    /// </summary>
    internal sealed class ExponentialBackoff
    {
        private readonly Random random = new Random();
        /// <summary>
        /// Starts at 1, so the first wait is about 2 s.
        /// </summary>
        private int attempt = 1;

        /// <summary>
        /// Cap in seconds; once 2^attempt is above it, attempt stops growing and every later wait
        /// centers on 120 s.
        /// </summary>
        private const int MaxWaitSeconds = 120;

        /// <summary>
        /// Calculates the next wait time with a randomized factor
        /// </summary>
        public TimeSpan GetNextWaitTime()
        {
            // Base doubles per call: 2, 4, 8, 16, 32, 64, 128 (capped to 120).
            double baseSeconds = Math.Pow(2, attempt);
            if (baseSeconds > MaxWaitSeconds)
            {
                baseSeconds = MaxWaitSeconds;
            }
            else
            {
                attempt++;
            }

            // Jitter is ±25% of the base: baseSeconds/2 times a value in [-0.5, 0.5). Example: base 8
            // gives 6–10 s.
            double jitterRange = baseSeconds / 2.0;
            double jitterValue = random.NextDouble() - 0.5;

            return TimeSpan.FromSeconds(baseSeconds + (jitterValue * jitterRange));
        }
    }
}
