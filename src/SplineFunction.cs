using System;

namespace Tobii.Common.Mathematics
{
    /// <summary>
    /// A class representing a spline function which is a set of cubic polynomials.
    /// </summary>
    /// <remarks>Despite the use of the word 'spline' fitting per se is not part of this class (yet).</remarks>
    public class SplineFunction
    {
        private double[] _segmentBoundaries;
        private double[][] _coefficients;

        /// <summary>
        /// Initializes a new instance of the <see cref="SplineFunction"/> class.
        /// </summary>
        /// <param name="segmentBoundaries">The boundaries between each polynomial least number boundaries is 1.</param>
        /// <param name="coefficients">The polynomial coefficients as arrays.
        /// coefficients[0] holds the coefficients for the polynomial defined between segmentBoundaries[0] (inclusive) and the segmentBoundaries[1] (exclusive).
        /// For each element in coefficients the length should be 4 for a cubic polynomial function.</param>
        public SplineFunction(double[] segmentBoundaries, double[][] coefficients)
        {
            if (segmentBoundaries.Length < 1)
                throw new ArgumentException("At least one boundary point is needed.", "segmentBoundaries");

            // The arrays are kept by reference, so a caller who changes them later changes this
            // function's results.
            _segmentBoundaries = segmentBoundaries;
            _coefficients = coefficients;
        }

        /// <summary>
        /// Gets the y-value for a given x-value.
        /// </summary>
        /// <param name="x">The x value.</param>
        /// <returns>The corresponding y-Value.</returns>
        public double GetValue(double x)
        {
            int segment = LocateSegment(x);
            // The polynomial is evaluated relative to its segment's start. For boundaries {0, 2}
            // and x = 3, xShift = 1 in segment 1.
            double xShift = x - _segmentBoundaries[segment];
            double[] coefficients = _coefficients[segment];
            // Horner form evaluates c0 + c1*t + c2*t^2 + c3*t^3, which needs at least four
            // coefficients per segment.
            return coefficients[0] + xShift * (coefficients[1] + xShift * (coefficients[2] + xShift * coefficients[3]));
        }

        /// <summary>
        /// Locates the segment of the spline function holding given point.
        /// </summary>
        /// <param name="x">The x value.</param>
        /// <returns></returns>
        private int LocateSegment(double x)
        {
            // The search starts at 1 because boundary 0 is never tested; any x below the second
            // boundary maps to segment 0, including x below the first boundary.
            int low = 1; // The smallest index is always 1 (if there is only one bounday this will go unused)
            int high = _segmentBoundaries.Length;

            // Classic bisection algorithm
            while (low < high)
            {
                int mid = (low + high) / 2;
                // The comparison is <=, so a point lying exactly on a boundary belongs to the
                // segment that starts there. For boundaries {0, 1, 2}, x = 1 gives segment 1.
                if (_segmentBoundaries[mid] <= x)
                {
                    low = mid + 1;
                }
                else
                {
                    high = mid;
                }
            }
            // The result is the last boundary that is <= x, or 0 if there is none. For x beyond
            // the final boundary it is the last index, so coefficients needs as many entries as
            // there are boundaries.
            return low - 1;
        }
    }
}
