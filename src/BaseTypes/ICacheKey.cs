using System;

namespace Belmerex.BaseTypes
{
    /// <summary>
    /// An object with this interface can be the index for the CachableDataCache.
    /// </summary>
    public interface ICacheKey: ICloneable
    {
        /// <summary>
        /// Definition of how true equality is defined.
        /// </summary>
        /// <param name="obj">The object to check.</param>
        /// <returns>True of equal, else false.</returns>
        Boolean Equals(Object obj);
        /// <summary>
        /// Returns the hash code.
        /// </summary>
        /// <returns></returns>
        int GetHashCode();
    }
}
