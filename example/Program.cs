/*
 * Runs Size and SplineFunction once each and prints what they give: an equality check, the text
 * form, a Vector2 conversion, the key-value pairs through ConsoleTarget, three spline values, and
 * the message of the ArgumentException that a negative width raises.
 */
using System;
using Tobii.Common.KeyValuePair;
using Tobii.Common.Mathematics;

namespace Example
{
    /// <summary>
    /// A key-value target of the example's own that prints each pair.
    /// </summary>
    public class ConsoleTarget : IKeyValuePairTarget
    {
        /// <summary>
        /// Prints one key and its value.
        /// </summary>
        public void Add(string key, object value)
        {
            Console.WriteLine("{0} = {1}", key, value);
        }
    }

    internal static class Program
    {
        private static void Main()
        {
            Size size = new Size(3, 4);
            Size other = new Size(4, 3);
            // Width is compared with width, so 3 by 4 and 4 by 3 are unequal and this prints
            // False.
            Console.WriteLine("size == other: {0}", size == other);
            Console.WriteLine(size);

            Vector2 vector = size.ToVector2();
            Console.WriteLine("X: {0} Y: {1}", vector.X, vector.Y);

            size.PopulateKeyValuePairTarget(new ConsoleTarget());

            SplineFunction spline = new SplineFunction(
                new double[] { 0, 2 },
                new[] { new double[] { 1, 0, 0, 0 }, new double[] { 5, 1, 0, 0 } });
            // With boundaries 0 and 2, x = 1 falls in the first segment and x = 2 and 3 in the
            // second, giving 1, 5 and 6.
            foreach (double x in new double[] { 1, 2, 3 })
            {
                Console.WriteLine("spline({0}) = {1}", x, spline.GetValue(x));
            }

            try
            {
                size.Width = -1;
            }
            catch (ArgumentException e)
            {
                Console.WriteLine("Refused: {0}", e.Message);
            }
        }
    }
}
