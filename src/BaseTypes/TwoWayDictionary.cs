using System;
using System.Collections.Generic;

namespace Belmerex.BaseTypes
{
    /// <summary>
    /// TwoWayDictionary Class
    /// </summary>
    /// <typeparam name="TKey"></typeparam>
    /// <typeparam name="TValue"></typeparam>
    public sealed class TwoWayDictionary<TKey, TValue>
    {
        #region Variables
        /// <summary>
        /// The two maps must be kept in step: every key-value pair is stored in both directions, so
        /// values have to be unique as well as keys.
        /// </summary>
        private Dictionary<TKey, TValue> dictionaryKeyValue = null;
        private Dictionary<TValue, TKey> dictionaryValueKey = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public TwoWayDictionary()
        {
            dictionaryKeyValue = new Dictionary<TKey, TValue>();
            dictionaryValueKey = new Dictionary<TValue, TKey>();
        }

        /// <summary>
        /// Constructor with count param
        /// </summary>
        /// <param name="count"></param>
        public TwoWayDictionary(Int32 count)
        {
            // The count is only the starting capacity of each map, not a limit.
            dictionaryKeyValue = new Dictionary<TKey, TValue>(count);
            dictionaryValueKey = new Dictionary<TValue, TKey>(count);
        }

        /// <summary>
        /// Constructor with count and the comparer of Value
        /// </summary>
        /// <param name="count"></param>
        /// <param name="valueComparer"></param>
        public TwoWayDictionary(Int32 count, IEqualityComparer<TValue> valueComparer)
        {
            // Only the reverse map gets the custom comparer; keys still use the default equality.
            dictionaryKeyValue = new Dictionary<TKey, TValue>(count);
            dictionaryValueKey = new Dictionary<TValue, TKey>(count, valueComparer);
        }

        /// <summary>
        /// Constructor with count, the comparer of Key and the comparer of Value
        /// </summary>
        /// <param name="count"></param>
        /// <param name="keyComparer"></param>
        /// <param name="valueComparer"></param>
        public TwoWayDictionary(Int32 count, IEqualityComparer<TKey> keyComparer, IEqualityComparer<TValue> valueComparer)
        {
            dictionaryKeyValue = new Dictionary<TKey, TValue>(count, keyComparer);
            dictionaryValueKey = new Dictionary<TValue, TKey>(count, valueComparer);
        }

        /// <summary>
        /// Constructor with the comparer of Value
        /// </summary>
        /// <param name="valueComparer"></param>
        public TwoWayDictionary(IEqualityComparer<TValue> valueComparer)
        {
            dictionaryKeyValue = new Dictionary<TKey, TValue>();
            dictionaryValueKey = new Dictionary<TValue, TKey>(valueComparer);
        }

        /// <summary>
        /// Constructor with the comparer of Key and the comparer of Value
        /// </summary>
        /// <param name="keyComparer"></param>
        /// <param name="valueComparer"></param>
        public TwoWayDictionary(IEqualityComparer<TKey> keyComparer, IEqualityComparer<TValue> valueComparer)
        {
            dictionaryKeyValue = new Dictionary<TKey, TValue>(keyComparer);
            dictionaryValueKey = new Dictionary<TValue, TKey>(valueComparer);
        }
        #endregion

        #region Functions
        /// <summary>
        /// Get the value from dictionary by key, throws if the key is not found
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public TValue this[TKey key]
        {
            get
            {
                TValue value;
                if (this.TryGetValue(key, out value))
                    return value;

                // The message mentions dictionaryValueKey, but the lookup is by key in the forward
                // map.
                throw new KeyNotFoundException("Key not found in dictionaryValueKey");
            }
        }

        /// <summary>
        /// Add new item to dictionary
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Add(TKey key, TValue value)
        {
            // If the reverse add throws because the value already exists, the forward add is
            // undone so that the two maps still match.
            this.dictionaryKeyValue.Add(key, value);
            try
            {
                this.dictionaryValueKey.Add(value, key);
            }
            catch
            {
                this.dictionaryKeyValue.Remove(key);
                throw;
            }
        }

        /// <summary>
        /// Determins if the key is exist in dictionary
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Boolean ContainsKey(TKey key)
        {
            return this.dictionaryKeyValue.ContainsKey(key);
        }

        /// <summary>
        /// Return a collection of Keys in the dictionary
        /// </summary>
        public ICollection<TKey> Keys
        {
            get { return this.dictionaryKeyValue.Keys; }
        }

        /// <summary>
        /// Remove the item from dictionary by key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Boolean Remove(TKey key)
        {
            if (!this.dictionaryKeyValue.ContainsKey(key))
                return false;

            // The value is looked up and removed from the reverse map first, because once the key
            // is gone it can no longer be found.
            Boolean valueRemoved = this.dictionaryValueKey.Remove(this.dictionaryKeyValue[key]);
            Boolean keyRemoved = this.dictionaryKeyValue.Remove(key);

            //Return true only if both result are true
            return valueRemoved && keyRemoved;
        }

        /// <summary>
        /// Get the value from dictionary by key
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public Boolean TryGetValue(TKey key, out TValue value)
        {
            // This looks up only the forward map, so a key comparer given to a constructor applies
            // here.
            return this.dictionaryKeyValue.TryGetValue(key, out value);
        }

        /// <summary>
        /// Get the key from dictionary by value
        /// </summary>
        /// <param name="value"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public Boolean TryGetKey(TValue value, out TKey key)
        {
            // This is the reverse lookup, which uses the value comparer if one was given.
            return this.dictionaryValueKey.TryGetValue(value, out key);
        }

        /// <summary>
        /// Return a collection of Values in the dictionary
        /// </summary>
        public ICollection<TValue> Values
        {
            get { return this.dictionaryKeyValue.Values; }
        }

        /// <summary>
        /// Return the Count of items
        /// </summary>
        public Int32 Count
        {
            // Count is read from the reverse map, which equals the forward count only while the
            // two maps stay in step.
            get { return this.dictionaryValueKey.Count; }
        }
        #endregion
    }
}
