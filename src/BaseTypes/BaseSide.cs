/*
 * Models a side value of left, right or both that is compared by its enum value rather than by
 * reference. Derived classes set the value through the protected constructor or property.
 * Contains, Equals, GetHashCode and the equality operators all read only that one field, so two
 * instances of the same concrete type with the same value are equal and hash alike.
 */
namespace Belmerex.BaseTypes
{
    using System;

    public abstract class BaseSide
    {
        protected enum EnumSide
        {
            Left = 0,
            Right = 1,
            Both = 2,
        }
        
        private EnumSide internalSide;

        protected EnumSide InternalSide
        {
            get { return this.internalSide; }
            set { this.internalSide = value; }
        }

        /// <summary>
        /// The parameterless constructor leaves internalSide at its default value, Left (0).
        /// </summary>
        protected BaseSide()
        {
        }

        protected BaseSide(EnumSide side)
        {
            this.internalSide = side;
        }

        /// <summary>
        /// Indicates whether a specified Side is contains within this side.
        /// </summary>
        /// <param name="side">A Side.</param>
        /// <returns>True if the specified side contains into this side.</returns>
        /// <remarks>Example: Side(Left).Contain(Side(Left)) returns true;
        /// Side(Right).Contain(Side(Both)) returns false;
        /// Side(Both).Contain(Side(Left)) returns true.</remarks>
        public bool Contains(BaseSide side)
        {
            if (side == null)
            {
                return false;
            }
            // Both contains every side, Both included; Left or Right contains only itself, so
            // Left.Contains(Both) is false.
            if (this.internalSide == side.internalSide || this.internalSide == EnumSide.Both)
            {
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            return this.internalSide.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Requires the exact same runtime type, so instances of two different derived types
            // are never equal even when they hold the same value.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }
            BaseSide other = (BaseSide)obj;
            if (!this.internalSide.Equals(other.internalSide))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // The hash is just the enum value: 0, 1 or 2.
            return (int)this.internalSide;
        }


        public static bool operator ==(BaseSide leftSide, BaseSide rightSide)
        {
            // object.Equals treats two nulls as equal and one null as unequal, and otherwise calls
            // the virtual Equals above.
            return object.Equals(leftSide, rightSide);
        }

        public static bool operator !=(BaseSide leftSide, BaseSide rightSide)
        {
            return !(leftSide == rightSide);
        }
    }
}
