/*
 * Drives a clock component with frames of set lengths and checks the hours, minutes, seconds and
 * FPS it reports, then checks two Gaussian draw extensions by the mean and standard deviation of
 * 20000 draws from a Random seeded with 7.
 */
using System;
using System.Linq;
using OneUseScripts;
using RandomNormalExtansion;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ClockTests : EngineTest
    {
        private static Time_keeper NewClock() => new GameObject("Clock").AddComponent<Time_keeper>();

        [Fact]
        public void ClockShowsTimeSinceItsFirstFrame()
        {
            Frames(60, 1);
            var clock = NewClock();
            Frames(1); // Start records the time
            Frames(7451, 0.5f);

            // Only time after Start counts: 7451 frames of 0.5 s make 3725.5 s, which is 1 h 2 min
            // 5.5 s, shown as (1, 2, 5); FPS is 1 / 0.5.
            Assert.Equal((1, 2, 5), (clock.hours, clock.minutes, clock.seconds));
            Assert.Equal(2, clock.FPS);
        }

        [Fact]
        public void FpsAveragesTheLast101Frames()
        {
            var clock = NewClock();
            Frames(200, 0.5f);
            Frames(50, 0.25f);

            // The last 101 frames are 50 of 0.25 s and 51 of 0.5 s, 38 s in all, so FPS is 101 /
            // 38.
            Assert.Equal(101 / 38f, clock.FPS, 4);
        }

        [Fact]
        public void FpsIsZeroBeforeAnyUpdate()
        {
            Assert.Equal(0, NewClock().FPSCounter());
        }
    }

    public class RandomNormalTests : EngineTest
    {
        private static (double mean, double sd) Stats(Func<System.Random, double> draw)
        {
            var random = new System.Random(7);
            var xs = Enumerable.Range(0, 20000).Select(_ => draw(random)).ToArray();
            var mean = xs.Average();
            return (mean, Math.Sqrt(xs.Average(x => (x - mean) * (x - mean))));
        }

        [Fact]
        public void GaussianHasTheGivenMeanAndDeviation()
        {
            var (mean, sd) = Stats(r => r.NextGaussian(5, 2));
            Assert.Equal(5, mean, 0.05);
            Assert.Equal(2, sd, 0.05);
            Assert.Equal(3, new System.Random(7).NextGaussian(3));
        }

        [Fact]
        public void FactorLogHasZeroMeanAndTheAmountAsDeviation()
        {
            var (mean, sd) = Stats(r => Math.Log(r.NextGaussianEV(0.5f), 1.5));
            Assert.Equal(0, mean, 0.02);
            Assert.Equal(0.5, sd, 0.02);
            Assert.Equal(1, new System.Random(7).NextGaussianEV());
        }
    }
}
