using System;
using UnityEngine;

namespace RandomNormalExtansion
{
    public static class RandomNormal
    {
        // this will generate values according the the Box-Muller transform
        public static float NextGaussian(this System.Random r, float mu = 0, float sig = 0)
        {
            // Subtracting from 1 keeps u1 above zero so Math.Log never sees 0.
            var u1 = 1.0f - r.NextDouble(); //uniform(0,1] random doubles
            var u2 = 1.0f - r.NextDouble();
            var randStdNormal = Math.Sqrt(-2.0f * Math.Log(u1)) *
                         Math.Sin(2.0f * Math.PI * u2); //random normal(0,1)
            return (float)(mu + sig * randStdNormal); //random normal(mu,stdDev^2)
        }

        public static float NextGaussianEV(this System.Random r, float muteAmount = 0)
        {
            var gaussian = r.NextGaussian(0, muteAmount);
            // Factor is (1+muteAmount)^g with g ~ normal(0, muteAmount), so the mean of the log is
            // zero. With muteAmount 0, g is 0 and the factor is 1.
            return Mathf.Pow(1 + muteAmount, gaussian);
        }

    }
}
