using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;

namespace Belmerex.BaseTypes
{
    /// <summary>
    /// Interface for a class that satisfies a generic of two types of an object. 
    /// One for left side and one for right side. This is a readOnly interface, please use ISideable if write access needed
    /// </summary>
    /// <typeparam name="T">The object of the pair.</typeparam>
    public interface ISideableReadOnly<T>
    {
        /// <summary>
        /// The left object of the generic sideable class.
        /// </summary>
        T Left { get; }

        /// <summary>
        /// The right object of the generic sideable class.
        /// </summary>
        T Right { get; }

        /// <summary>
        /// Allow TypeDescriptor Framework extract String Representation 
        /// </summary>
        /// <param name="side">Side requested to extract</param>
        /// <returns>the convert</returns>
        T this[StrictSide side] { get; }


        /// <summary>
        /// True if either side holds the given value.
        /// </summary>
        Boolean Contains(T value);

        /// <summary>
        /// Checks if the sideable object has the supplied side. This will return false for sides already set to default
        /// </summary>
        Boolean HasSide(StrictSide side);
        
        /// <summary>
        /// Returns if the sideabe holds a left value.
        /// </summary>
        Boolean HasLeft { get;}

        /// <summary>
        /// Returns if the sideabe holds a right value.
        /// </summary>
        Boolean HasRight { get;}

        /// <summary>
        /// Returns if both sides are set.
        /// </summary>
        Boolean HasBoth { get; }

        /// <summary>
        /// Returns if any side exists.
        /// </summary>
        Boolean HasAny { get; }

        /// <summary>
        /// Returns side count that contains value != default(T) like int.MinValue or null,...
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets back the respective value based on the side.
        /// </summary>
        T GetSide(StrictSide side);
        /// <summary>
        /// Returns whichever side is set; the interface does not say which side wins when both are
        /// set or what happens when neither is.
        /// </summary>
        T GetAny();

        /// <summary>
        /// The sides that hold a value, Left first and Right first in turn.
        /// </summary>
        IEnumerable StrictSides { get; }
        IEnumerable StrictSidesReverse { get; }

        SideableEnumerator<T> GetEnumerator();
    }
}
