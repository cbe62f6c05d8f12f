using System;
using System.ComponentModel;

namespace Belmerex.BaseTypes
{
    /// <summary>
    ///  Interface for ISideable if write access needed, has been splitted into a ReadOnly interface for easier selection
    /// </summary>
    public interface ISideable<T> : ISideableReadOnly<T>
    {
        /// <summary>
        /// The left object of the generic sideable class.
        /// </summary>
        new T Left { get; set; }

        /// <summary>
        /// The right object of the generic sideable class.
        /// </summary>
        new T Right { get; set; }

        /// <summary>
        /// Allow TypeDescriptor Framework extract String Representation 
        /// </summary>
        /// <param name="side">Side requested to extract</param>
        /// <returns>the convert</returns>
        new T this[StrictSide side] { get; set; }

        /// <summary>
        /// Flips left and right values.
        /// </summary>
        void Flip();

        /// <summary>
        /// Sets the objects of both sides to default.
        /// </summary>
        void Clear();

        /// <summary>
        /// Sets the object of the specified side to the default value.
        /// </summary>
        /// <param name="side">The side to clear.</param>
        void Clear(StrictSide side);
    }
}
