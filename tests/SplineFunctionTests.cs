/*
 * Checks how SplineFunction picks a segment and evaluates it; the expected numbers fit the first
 * coefficient plus the second times the distance from the segment's start boundary.
 */
using System;
using Tobii.Common.Mathematics;
using Xunit;

namespace Common.Tests
{
    public class SplineFunctionTests
    {
        [Fact]
        public void GetValue()
        {
            SplineFunction spline = new SplineFunction(
                new double[] { 0, 2 },
                new[] { new double[] { 1, 0, 0, 0 }, new double[] { 5, 1, 0, 0 } });
            Assert.Equal(1, spline.GetValue(1));
            Assert.Equal(6, spline.GetValue(3));
            // Empty boundary and coefficient arrays are refused.
            Assert.Throws<ArgumentException>(() => new SplineFunction(new double[0], new double[0][]));
        }

        [Fact]
        public void SegmentIsChosenByBoundaries()
        {
            SplineFunction spline = new SplineFunction(
                new double[] { 0, 1, 2 },
                new[] { new double[] { 10, 1, 0, 0 }, new double[] { 20, 1, 0, 0 }, new double[] { 30, 1, 0, 0 } });
            Assert.Equal(20, spline.GetValue(1));
            // Below the first boundary the first segment extends, 10 + 1 × (−1) = 9; above the
            // last boundary the last segment does, 30 + 1 × (5 − 2) = 33.
            Assert.Equal(9, spline.GetValue(-1));
            Assert.Equal(33, spline.GetValue(5));
        }
    }
}
