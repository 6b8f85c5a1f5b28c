using System;
using Tobii.Common.KeyValuePair;

namespace Tobii.Common.Mathematics
{
    public struct Size : IKeyValuePairSource
    {
        private double _width;
        private double _height;

        /// <summary>
        /// "==" operator compare two Size object
        /// </summary>
        /// <param name="size1">Size 1</param>
        /// <param name="size2">Size 2</param>
        /// <returns>
        /// If size1 and size2 are same
        /// return true, otherwise return false
        /// </returns>
        public static bool operator ==(Size size1, Size size2)
        {
            // Equality uses an absolute tolerance of 1e-6 on each side, so it is not transitive,
            // and it disagrees with Equals, which compares exactly, and with GetHashCode.
            return Math.Abs(size1.Width - size2.Width) < 0.000001f &&
                    Math.Abs(size1.Height - size2.Height) < 0.000001f;
        }

        /// <summary>
        /// "!=" operator compare two Size object
        /// </summary>
        /// <param name="size1">Size 1</param>
        /// <param name="size2">Size 2</param>
        /// <returns>
        /// If size1 and size2 are different
        /// return true, otherwise return false
        /// </returns>
        public static bool operator !=(Size size1, Size size2)
        {
            return !(size1 == size2);
        }

        /// <summary>
        /// Static equals method to determine if two Size instance are equal
        /// </summary>
        /// <param name="size1">Size 1</param>
        /// <param name="size2">Size 2</param>
        /// <returns>
        /// If size1 and size2 are same
        /// return true, otherwise return false
        /// </returns>
        public static bool Equals(Size size1, Size size2)
        {
            // Every empty size counts as equal to every other empty size, whatever the other side
            // holds; since sides cannot go negative, empty here means both sides are zero.
            if (size1.IsEmpty)
            {
                return size2.IsEmpty;
            }
            // This is an exact double comparison with no tolerance, so two sizes can be == yet not
            // Equals.
            if (size1.Width.Equals(size2.Width))
            {
                return size1.Height.Equals(size2.Height);
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is Size))
            {
                return false;
            }
            Size that = (Size)obj;
            return Equals(this, that);
        }

        public bool Equals(Size value)
        {
            return Equals(this, value);
        }

        public override int GetHashCode()
        {
            // Empty sizes share hash 0 so that they agree with Equals, which treats all empty
            // sizes as equal.
            if (IsEmpty)
            {
                return 0;
            }
            // Perform field-by-field XOR of HashCodes
            return Width.GetHashCode() ^
                Height.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("Width: {0} Height: {1}", _width, _height);
        }

        public Size(double width, double height)
        {
            // Both sides are checked together, so the message does not say which one was negative.
            // NaN passes this check, because comparisons with NaN are false.
            if(width<0 || height<0 ) 
            {
                throw new ArgumentException("Size_WidthAndHeightCannotBeNegative");
            }
            _width = width;
            _height = height;
        }

        /// <summary>
        /// Return a static instance of Size which is empty
        /// </summary>
        public static Size Empty
        {
            // A new value is built on every read; being a struct, it cannot be changed through
            // this property.
            get
            {
                return new Size(0, 0);
            }
        }

        /// <summary>
        /// Return true if this is an empty size, otherwise return false
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Empty requires both sides to be zero. A size such as 0 by 5 is not empty, even
                // though its area is zero.
                return _width <= 0 && _height <= 0;
            }
        }


        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>
        /// The width.
        /// </value>
        /// <exception cref="System.ArgumentException">Size_WidthCannotBeNegative</exception>
        public double Width
        {
            get
            {
                return _width;
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentException("Size_WidthCannotBeNegative");
                }
                _width = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>
        /// The height.
        /// </value>
        /// <exception cref="System.ArgumentException">Size_HeightCannotBeNegative</exception>
        public double Height
        {
            get
            {
                return _height;
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentException("Size_HeightCannotBeNegative");
                }
                _height = value;
            }
        }

        public Vector2 ToVector2()
        {
            return new Vector2(Width, Height);
        }

        public static explicit operator Vector2(Size size)
        {
            return new Vector2(size._width, size._height);
        }

        /// <summary>
        /// The keys are fixed as "Width" and "Height", so targets can rely on these exact names.
        /// </summary>
        public void PopulateKeyValuePairTarget(IKeyValuePairTarget target)
        {
            target.Add("Width", Width);
            target.Add("Height", Height);
        }
    }
}
