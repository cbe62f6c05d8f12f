/*
 * Checks Side, which combines a left flag and a right flag into shared Left, Right and Both
 * instances. It also checks StrictSide, which names exactly one side. The tests cover creation,
 * containment, equality with nulls, conversions between the two types and their numeric forms.
 */
using System;
using System.Linq;
using Xunit;

namespace Belmerex.BaseTypes.Tests
{
    public class SideTests
    {
        [Fact]
        public void SideCombinesAndSplitsIntoStrictSides()
        {
            // CreateSide returns the shared instances, hence Assert.Same; the hash codes therefore
            // also match.
            Assert.Same(Side.Both, Side.CreateSide(true, true));
            Assert.Same(Side.Left, Side.CreateSide(true, false));
            Assert.Same(Side.Right, Side.CreateSide(false, true));
            Assert.True(Side.Both.Contains(Side.Left));
            Assert.False(Side.Right.Contains(Side.Both));
            Assert.True(Side.Left == Side.CreateSide(true, false));
            Assert.True(Side.Left != Side.Right);
            Assert.Equal(Side.Right.GetHashCode(), Side.CreateSide(false, true).GetHashCode());
            Assert.Same(StrictSide.Right, Side.Right.ToStrictSide());
            Assert.Same(StrictSide.Left, (StrictSide)Side.Left);
            // Both splits into Left then Right, and Sides lists Left, Right, Both in that order.
            Assert.Equal(new[] { StrictSide.Left, StrictSide.Right }, Side.Both.StrictSides.Cast<StrictSide>());
            Assert.Equal(new[] { StrictSide.Right }, Side.Right.StrictSides.Cast<StrictSide>());
            Assert.Equal(new[] { Side.Left, Side.Right, Side.Both }, Side.Sides.Cast<Side>());
        }

        [Fact]
        public void SideRejectsWhatHasNoStrictSide()
        {
            // Neither flag set gives null. Narrowing Both throws, and casting a null Side throws
            // ArgumentNullException rather than giving null.
            Assert.Null(Side.CreateSide(false, false));
            Assert.Throws<InvalidOperationException>(() => Side.Both.ToStrictSide());
            Assert.Throws<ArgumentNullException>(() => (StrictSide)(Side)null);
        }

        [Fact]
        public void EqualityNeedsTheSameSideAndType()
        {
            // Equals needs the same type, so Side.Left does not equal StrictSide.Left, yet
            // Contains accepts the StrictSide.
            Assert.False(Side.Left.Equals(StrictSide.Left));
            // The == operator handles null on either side without throwing.
            Assert.False(Side.Left == null);
            Assert.True((Side)null == null);
            Assert.True(Side.Left.Contains(StrictSide.Left));
            Assert.False(Side.Left.Contains(null));
        }

        [Fact]
        public void StrictSideNumbersFlipsAndWidens()
        {
            // Hardware numbers start at 1 (Left 1, Right 2), while ToInt starts at 0.
            Assert.Equal(1, StrictSide.Left.ToHardwareSide());
            Assert.Equal(2, StrictSide.Right.ToHardwareSide());
            Assert.Equal(0, StrictSide.Left.ToInt());
            Assert.Equal(1, StrictSide.Right.ToInt());
            Assert.Same(StrictSide.Right, StrictSide.Left.Flip());
            Assert.Same(StrictSide.Left, StrictSide.Right.Flip());
            Assert.Same(Side.Right, StrictSide.Right.ToSide());
            // Implicit widening yields the shared Side instance.
            Side widened = StrictSide.Left;
            Assert.Same(Side.Left, widened);
            Assert.Equal(new[] { StrictSide.Left, StrictSide.Right }, StrictSide.Sides.Cast<StrictSide>());
            Assert.Equal(new[] { StrictSide.Right, StrictSide.Left }, StrictSide.SidesReverse.Cast<StrictSide>());
        }

        [Fact]
        public void NullStrictSideCannotBecomeASide()
        {
            Side side;
            // Assigning to a local forces the implicit conversion to run inside the lambda; a null
            // StrictSide makes it throw.
            Assert.Throws<ArgumentNullException>(() => side = (StrictSide)null);
        }
    }
}
