using System;
using RandomNormalExtansion;

namespace ScriptHelpers
{
    public static class RandomExtensions
    {
        /// <summary>
        /// The power raised to a standard normal draw: spread around 1 evenly on a log scale.
        /// </summary>
        public static double NextPowerGaussian(this System.Random r, float power)
        {
            return Math.Pow(power, r.NextGaussian(0, 1));
        }
    }
}
