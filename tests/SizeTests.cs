/*
 * Pins down the behaviour Size must keep: its setters and ToString, equality and hashing,
 * conversion to Vector2, the order and type of its key-value pairs, refusal of negative sides with
 * a distinct message for each case, when it counts as empty, and the gap between the tolerant ==
 * operator and the exact Equals.
 */
using System;
using System.Collections.Generic;
using Tobii.Common.KeyValuePair;
using Tobii.Common.Mathematics;
using Xunit;

namespace Common.Tests
{
    public class SizeTests
    {
        /// <summary>
        /// Records keys and values in two parallel lists in arrival order, so a test can check both
        /// the sequence of keys and the boxed type of each value.
        /// </summary>
        private class RecordingTarget : IKeyValuePairTarget
        {
            public List<string> Keys = new List<string>();
            public List<object> Values = new List<object>();

            public void Add(string key, object value)
            {
                Keys.Add(key);
                Values.Add(value);
            }
        }

        [Fact]
        public void MakeAndShow()
        {
            Size size = new Size(1, 2);
            size.Width = 3;
            size.Height = 4;
            Assert.Equal("Width: 3 Height: 4", size.ToString());
            Assert.True(Size.Empty.IsEmpty);
        }

        [Fact]
        public void Compare()
        {
            Size size = new Size(3, 4);
            Assert.True(size == new Size(3, 4));
            Assert.True(size != new Size(4, 3));
            Assert.True(size.Equals(new Size(3, 4)));
            Assert.False(size.Equals(new Size(4, 3)));
            Assert.Equal(new Size(3, 4).GetHashCode(), size.GetHashCode());
            Assert.Equal(new Size().GetHashCode(), Size.Empty.GetHashCode());
            Assert.True(Size.Empty.Equals(new Size()));
        }

        [Fact]
        public void ConvertToVector2()
        {
            Size size = new Size(3, 4);
            Vector2 vector = size.ToVector2();
            Vector2 cast = (Vector2)size;
            Assert.Equal(3, vector.X);
            Assert.Equal(4, vector.Y);
            Assert.Equal(3, cast.X);
            Assert.Equal(4, cast.Y);
        }

        [Fact]
        public void PopulateKeyValuePairTarget()
        {
            RecordingTarget target = new RecordingTarget();
            new Size(3, 4).PopulateKeyValuePairTarget(target);
            Assert.Equal(new[] { "Width", "Height" }, target.Keys);
            // Values are compared as boxed doubles, so boxed ints 3 and 4 would not match; Size
            // must hand out its sides as double.
            Assert.Equal(new object[] { 3.0, 4.0 }, target.Values);
        }

        [Fact]
        public void NegativeSideIsRefusedWithItsOwnMessage()
        {
            Size size = new Size(3, 4);
            // The constructor reports both sides in one message even when only the height is
            // negative, while each setter names its own side.
            Assert.Equal("Size_WidthAndHeightCannotBeNegative",
                Assert.Throws<ArgumentException>(() => new Size(3, -1)).Message);
            Assert.Equal("Size_WidthCannotBeNegative",
                Assert.Throws<ArgumentException>(() => size.Width = -1).Message);
            Assert.Equal("Size_HeightCannotBeNegative",
                Assert.Throws<ArgumentException>(() => size.Height = -1).Message);
        }

        [Fact]
        public void EmptyNeedsBothSidesZero()
        {
            // A zero width alone is not enough; both sides must be zero.
            Assert.False(new Size(0, 5).IsEmpty);
            Assert.True(Size.Empty.IsEmpty);
        }

        [Fact]
        public void OperatorHasToleranceButEqualsIsExact()
        {
            Size size = new Size(3, 4);
            // A difference of 5e-7 is within the tolerance of == but still counts for Equals, so
            // two sizes can be == yet unequal by Equals.
            Size near = new Size(3 + 5e-7, 4);
            Assert.True(size == near);
            Assert.False(size.Equals(near));
        }
    }
}
