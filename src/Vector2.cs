namespace Tobii.Common.Mathematics
{
    /// <summary>
    /// A two-dimensional vector.
    /// </summary>
    public struct Vector2
    {
        private double _x;
        private double _y;

        /// <summary>
        /// Initializes a new instance of the <see cref="Vector2"/> struct.
        /// </summary>
        /// <param name="x">The x component.</param>
        /// <param name="y">The y component.</param>
        public Vector2(double x, double y)
        {
            _x = x;
            _y = y;
        }

        /// <summary>
        /// Gets the x component.
        /// </summary>
        public double X
        {
            get
            {
                return _x;
            }
        }

        /// <summary>
        /// Gets the y component.
        /// </summary>
        public double Y
        {
            get
            {
                return _y;
            }
        }
    }
}
