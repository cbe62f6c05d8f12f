/*
 * Checks Sideable, which holds an optional value for each strict side. The tests fill, flip,
 * clear, clone, compare and print it, and check that enumeration yields only the values present.
 * They also check SideableWithEvents, which raises an event naming the side and the new value when
 * a side's reference changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Belmerex.BaseTypes.Tests
{
    public class SideableTests
    {
        /// <summary>
        /// Collects items through the foreach enumerator, so the assertions show exactly what
        /// enumeration yields and in what order.
        /// </summary>
        private static List<T> Items<T>(Sideable<T> sideable)
        {
            List<T> items = new List<T>();
            foreach (T item in sideable)
            {
                items.Add(item);
            }
            return items;
        }

        [Fact]
        public void SideableHoldsAValuePerEar()
        {
            Sideable<string> ears = new Sideable<string>();
            foreach (StrictSide side in StrictSide.Sides)
            {
                ears[side] = side.ToString();
            }
            Assert.True(ears.HasBoth);
            Assert.Equal(2, ears.Count);
            // Flip swaps the two values, so Left now holds "Right", and enumeration yields left
            // first: "Right", "Left".
            ears.Flip();
            Assert.Equal("Right", ears.Left);
            Assert.Equal("Left", ears.GetSide(StrictSide.Right));
            Assert.Equal(new[] { "Right", "Left" }, Items(ears));
            Assert.True(ears.Contains("Left"));
            Assert.Equal(new Sideable<string>("Right", "Left"), ears);

            // With Left cleared, HasOne is true, GetAny falls to Right's value, and StrictSides
            // and enumeration skip the empty side.
            ears.Clear(StrictSide.Left);
            Assert.False(ears.HasSide(StrictSide.Left));
            Assert.True(ears.HasOne);
            Assert.Equal("Left", ears.GetAny());
            Assert.Equal(new[] { StrictSide.Right }, ears.StrictSides.Cast<StrictSide>());
            Assert.Equal(new[] { "Left" }, Items(ears));
            // An empty side prints as "null", and the two sides are joined by "  |  ".
            Assert.Equal("Left: null  |  Right: Left", ears.ToString());

            Sideable<string> copy = ears.Clone();
            Assert.Equal(ears, copy);
            Assert.NotSame(ears, copy);

            ears.Clear();
            Assert.True(ears.HasNone);
            Assert.False(ears.HasAny);
            Assert.Empty(Items(ears));
        }

        [Fact]
        public void PresenceMustMatchForEquality()
        {
            // Presence on each side must match: a null Left equals a null Left, but a null never
            // equals "b".
            Assert.NotEqual(new Sideable<string>("a", null), new Sideable<string>("a", "b"));
            Assert.NotEqual(new Sideable<string>("a", "b"), new Sideable<string>("a", "c"));
            Assert.Equal(new Sideable<string>(null, "b"), new Sideable<string>(null, "b"));
        }

        [Fact]
        public void GetAnyPrefersLeftAndOrdersReverseRightFirst()
        {
            Sideable<string> ears = new Sideable<string>("l", "r");
            Assert.Equal("l", ears.GetAny());
            Assert.Equal(new[] { StrictSide.Right, StrictSide.Left }, ears.StrictSidesReverse.Cast<StrictSide>());
        }

        [Fact]
        public void CloneNeedsCloneableValues()
        {
            // Clone needs cloneable values: a plain object makes it throw ArgumentException.
            Assert.Throws<ArgumentException>(() => new Sideable<object>(new object(), null).Clone());
        }

        [Fact]
        public void ToStringCutsOnlyValuesPastFiftyCharacters()
        {
            string fifty = new string('a', 50);
            Sideable<string> ears = new Sideable<string>(fifty, fifty + "b");
            // The 50-character value prints whole. The 51-character value is cut to 47 characters
            // plus "...", which is 50 characters in all.
            Assert.Equal("Left: " + fifty + "  |  Right: " + new string('a', 47) + "...", ears.ToString());
        }

        [Fact]
        public void ReferenceChangedTellsSideAndNewValue()
        {
            SideableWithEvents<string> ears = new SideableWithEvents<string>();
            List<SidableChangedEventArgs<string>> seen = new List<SidableChangedEventArgs<string>>();
            EventHandler<SidableChangedEventArgs<string>> handler = (sender, e) => seen.Add(e);
            ears.ReferenceChanged += handler;

            string value = "x";
            // Setting the same reference twice raises the event once. The indexer raises it too.
            // After unsubscribing, no event fires but the value is still stored.
            ears.Left = value;
            ears.Left = value;
            ears[StrictSide.Right] = "y";
            Assert.Equal(2, seen.Count);
            Assert.Same(StrictSide.Left, seen[0].Side);
            Assert.Equal("x", seen[0].Item);
            Assert.Same(StrictSide.Right, seen[1].Side);
            Assert.Equal("y", seen[1].Item);

            ears.ReferenceChanged -= handler;
            ears.Right = "z";
            Assert.Equal(2, seen.Count);
            Assert.Equal("z", ears.Right);
        }
    }
}
