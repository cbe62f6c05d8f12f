/*
 * Keeps a small lock-guarded dictionary from cloneable keys to items. A lookup returns
 * default(Item) for a missing key. An addition stores the object returned by the key's Clone, not
 * the caller's key, and ignores keys already present.
 */
using System.Collections.Generic;

namespace Belmerex.BaseTypes
{
    public class Cache<Key, Item> where Key : ICacheKey
    {
        private bool enabled;

        private Dictionary<Key, Item> items;

        public Cache()
        {
            this.enabled = true;
            this.items = new Dictionary<Key, Item>(25);
        }

        public Item LookupInCache(Key key)
        {
            Item item;
            lock (this.items)
            {
                this.items.TryGetValue(key, out item);
            }
            return item;
        }

        public void AddToCache(Key key, Item item)
        {
            // Adding, lookups and Clear take the lock; enumeration does not.
            lock (this.items)
            {
                if (this.enabled && !this.items.ContainsKey(key))
                {
                    // Once 51 entries exist, the next new key empties the whole dictionary before
                    // being added, so the count never goes above 51.
                    if (this.items.Count > 50)
                    {
                        this.items.Clear();
                    }
                    this.items.Add((Key)key.Clone(), item);
                }
            }
        }

        public void Clear()
        {
            lock (this.items)
            {
                items.Clear();
            }
        }

        public int Count
        {
            get { return this.items.Count; }
        }

        public Dictionary<Key, Item>.Enumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
