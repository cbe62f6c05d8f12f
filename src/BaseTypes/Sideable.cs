/*
 * Holds one optional value for each of the left and right sides, treating a null value as an
 * absent side. The indexer, Left/Right and the Has* properties all read the two fields. The
 * enumerator, Contains, Count, Clone and StrictSides visit only the present sides, left before
 * right. Equality compares presence first and then the values with Equals, while the virtual Left,
 * Right and indexer let a subclass act on writes.
 */
using System;
using System.Diagnostics;
using System.Collections;

namespace Belmerex.BaseTypes
{
    [DebuggerStepThrough]
    public class Sideable<T> : ISideable<T>, ISideableReadOnly<T>
    {
		private T left;
		private T right;

		public Sideable()
		{
		}

		public Sideable(T left, T right)
		{
			this.left = left;
			this.right = right;
		}

        public void Clear()
        {
            // Writes the fields directly, so overrides of the Left/Right setters are not invoked;
            // Clear(side) instead goes through the virtual indexer.
            this.left = default(T);
            this.right = default(T);
        }

        public void Clear(StrictSide side)
        {
            this[side] = default(T);
        }

        public virtual T Left
        {
            get { return this.left; }
            set { this.left = value; }
        }

        public virtual T Right
        {
            get { return this.right; }
            set { this.right = value; }
        }

        public virtual T this[StrictSide side]
        {
            // Any side other than Left selects the right value, for both reading and writing.
            get { return side == StrictSide.Left ? this.left : this.right; }
            set {
                if (side == StrictSide.Left)
                {
                    this.left = value;
                }
                else
                {
                    this.right = value;
                }
            }
        }

		public void Flip()
		{
			// Swaps the fields directly, bypassing any overridden setters.
			T temp = this.left;
			this.left = this.right;
			this.right = temp;
		}

        public bool Contains(T value)
        {
            // Goes through the enumerator, which skips null sides, so Contains(null) returns false
            // even when a side is empty.
            foreach (T item in this)
            {
                if (Object.Equals(item, value))
                {
                    return true;
                }
            }

            return false;
        }

		public bool HasSide(StrictSide side)
		{
			// For a non-nullable value type T, comparing with null is always false, so every side
			// counts as present, including zero values.
			return this[side] != null;
		}

		public T GetSide(StrictSide side)
		{
			return this[side];
		}

		public T GetAny()
		{
			// Prefers the left value and returns the right one only when left is null; the result
			// is null when both sides are absent.
			if (this.left == null)
			{
				return this.right;
			}
			else
			{
				return this.left;
			}
		}

		public bool HasLeft
		{
			get { return this.left != null; }
		}

		public bool HasRight
		{
			get { return this.right != null; }
		}

		public bool HasBoth
		{
			get { return this.HasRight && this.HasLeft; }
		}

		public bool HasAny
		{
			get { return this.HasRight || this.HasLeft; }
		}

		public bool HasNone
		{
			get { return !this.HasRight && !this.HasLeft; }
		}

		public bool HasOne
		{
			// True when exactly one side is present.
			get { return this.HasAny && !this.HasBoth; }
		}

        public int Count
        {
            get
            {
                int count = 0;

                if (this.HasLeft)
                {
                    count++;
                }

                if (this.HasRight)
                {
                    count++;
                }

                return count;
            }
        }

        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            Sideable<T> sideable = obj as Sideable<T>;

            if (sideable == null)
            {
                return false;
            }

            // Presence must match on each side before any values are compared; two empty instances
            // are therefore equal.
            if (this.HasLeft ^ sideable.HasLeft)
            {
                return false;
            }

            if (this.HasRight ^ sideable.HasRight)
            {
                return false;
            }

            if (this.HasLeft && sideable.HasLeft)
            {
                // Only reached when both values are non-null, so calling Equals on this side's
                // value cannot hit a null receiver.
                if (!this.Left.Equals(sideable.Left))
                {
                    return false;
                }
            }

            if (this.HasRight && sideable.HasRight)
            {
                if (!this.Right.Equals(sideable.Right))
                {
                    return false;
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            // Combines the two hashes with bitwise AND, so an absent side makes the hash 0. With
            // hashes 6 (0110) and 3 (0011) the result is 2 (0010).
            return (this.left == null ? 0 : this.left.GetHashCode()) & (this.right == null ? 0 : this.right.GetHashCode());
        }

        public Sideable<T> Clone()
        {
            Sideable<T> cloned = new Sideable<T>();

            // Only present sides are copied. A value that does not implement ICloneable throws
            // ArgumentException, and any side already cloned is discarded along with the partly
            // built result.
            foreach (StrictSide side in this.StrictSides)
            {
                if (this[side] is ICloneable)
                {
                    cloned[side] = (T)((ICloneable)this[side]).Clone();
                }
                else
                {
                    throw new ArgumentException("Object is not Cloneable");
                }
            }

            return cloned;
        }

        private static string TrimEllipsis(string value, int MaxCharCount)
        {
            // Text longer than the maximum of 50 is cut to 47 characters and ends in "...", giving
            // 50 in total.
            if (value.Length > MaxCharCount)
            {
                return value.Remove(MaxCharCount - "...".Length) + "...";
            }
            else
            {
                return value;
            }
        }

        public override string ToString()
        {
            string leftText = this.HasLeft ? Sideable<T>.TrimEllipsis(this.Left.ToString(), 50) : "null";
            string rightText = this.HasRight ? Sideable<T>.TrimEllipsis(this.Right.ToString(), 50) : "null";

            // An absent side prints as the word null, and each label is the StrictSide's own
            // ToString text.
            return String.Format("{0}: {1}  |  {2}: {3}", StrictSide.Left.ToString(), leftText, StrictSide.Right.ToString(), rightText);
        }

        public IEnumerable StrictSides
        {
            get
            {
                if (this.HasLeft)
                {
                    yield return StrictSide.Left;
                }
                if (this.HasRight)
                {
                    yield return StrictSide.Right;
                }
            }
        }

        /// <summary>
        /// Same as StrictSides but yields right before left.
        /// </summary>
        public IEnumerable StrictSidesReverse
        {
            get
            {
                if (this.HasRight)
                {
                    yield return StrictSide.Right;
                }
                if (this.HasLeft)
                {
                    yield return StrictSide.Left;
                }
            }
        }

		/// <summary>
		/// Return a special enumerator to loop over the items left, right or both.
		/// </summary>
		/// <returns>a SideableEnumerator, aggressively ignoring sides
		/// that are null.</returns>
		public SideableEnumerator<T> GetEnumerator()
		{
			// The enumerator keeps a reference to this instance and reads its values at each step,
			// so changes made during iteration are visible.
			return new SideableEnumerator<T>(this);
		}
    }
}
