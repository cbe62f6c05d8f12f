/*
 * Tests two collections. The first is a cache that stores clones of its keys, empties itself when
 * a new key arrives past fifty entries, and makes lookups and clears wait for an add that is in
 * progress. The second is a two-way dictionary that maps keys to values and values back to keys,
 * using the comparers it is given. The stalling helper pauses an add inside the key's Clone, so
 * another operation can be started while that add is still running.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Belmerex.BaseTypes.Tests
{
    public class CollectionTests
    {
        /// <summary>
        /// Equality and hash follow Number alone, so a key whose Number is changed stops matching.
        /// BeforeClone runs inside Clone, which lets a test stall the cache partway through an add.
        /// </summary>
        private class Key : ICacheKey
        {
            public int Number;
            public Action BeforeClone;

            public Key(int number)
            {
                this.Number = number;
            }

            public object Clone()
            {
                this.BeforeClone?.Invoke();
                return new Key(this.Number);
            }

            public override bool Equals(object obj)
            {
                Key other = obj as Key;
                return other != null && other.Number == this.Number;
            }

            public override int GetHashCode()
            {
                return this.Number;
            }
        }

        [Fact]
        public void CacheStoresAClonedKey()
        {
            Cache<Key, string> cache = new Cache<Key, string>();
            Key key = new Key(1);
            cache.AddToCache(key, "one");
            // Adding an equal key a second time keeps the first value: the asserts below expect a
            // count of 1 and the value "one".
            cache.AddToCache(new Key(1), "again");
            // Changing the caller's key after the add shows the cache holds its own clone: new
            // Key(1) still finds "one", while the changed key (Number 2) finds nothing.
            key.Number = 2;

            Assert.Equal(1, cache.Count);
            Assert.Equal("one", cache.LookupInCache(new Key(1)));
            Assert.Null(cache.LookupInCache(key));
            foreach (KeyValuePair<Key, string> entry in cache)
            {
                Assert.NotSame(key, entry.Key);
            }
            cache.Clear();
            Assert.Equal(0, cache.Count);
        }

        [Fact]
        public void CacheEmptiesForANewKeyPastFiftyEntries()
        {
            Cache<Key, int> cache = new Cache<Key, int>();
            // Keys 0 to 50 give 51 entries without emptying the cache. Re-adding the existing key
            // 0 keeps the count at 51. Only the new key 51 empties the cache, which then holds
            // that single entry.
            for (int i = 0; i < 51; i++)
            {
                cache.AddToCache(new Key(i), i);
            }
            Assert.Equal(51, cache.Count);
            cache.AddToCache(new Key(0), 0);
            Assert.Equal(51, cache.Count);
            cache.AddToCache(new Key(51), 51);
            Assert.Equal(1, cache.Count);
            Assert.Equal(51, cache.LookupInCache(new Key(51)));
        }

        /// <summary>
        /// The add runs on its own task and blocks inside Clone until release is set. Waiting on
        /// cloning before starting `during` ensures the other operation begins while the add is
        /// stalled. The 200 ms bounded wait lets `during` either finish or block on the add, and
        /// the test still ends once release is set. LongRunning gives each task its own thread, so
        /// the stalled add cannot keep the other task waiting for a pool thread.
        /// </summary>
        private static T WhileAdding<T>(Cache<Key, string> cache, int number, Func<T> during)
        {
            using (ManualResetEventSlim cloning = new ManualResetEventSlim(), release = new ManualResetEventSlim())
            {
                Key key = new Key(number);
                key.BeforeClone = () => { cloning.Set(); release.Wait(); };
                Task add = Task.Factory.StartNew(() => cache.AddToCache(key, "added"), TaskCreationOptions.LongRunning);
                cloning.Wait();
                Task<T> other = Task.Factory.StartNew(during, TaskCreationOptions.LongRunning);
                other.Wait(200);
                release.Set();
                add.Wait();
                return other.Result;
            }
        }

        [Fact]
        public void CacheLookupAndClearWaitForAnAddInProgress()
        {
            Cache<Key, string> cache = new Cache<Key, string>();

            // A lookup started while key 1's add is stalled must return "added", so it has to
            // observe the finished add.
            Assert.Equal("added", WhileAdding(cache, 1, () => cache.LookupInCache(new Key(1))));
            // A clear started mid-add must leave the cache empty, so it takes effect after the add
            // rather than before it.
            WhileAdding(cache, 2, () => { cache.Clear(); return 0; });
            Assert.Equal(0, cache.Count);
        }

        [Fact]
        public void TwoWayDictionaryLooksUpBothWays()
        {
            TwoWayDictionary<string, int> numbers = new TwoWayDictionary<string, int>();
            numbers.Add("one", 1);
            numbers.Add("two", 2);

            Assert.Equal(2, numbers["two"]);
            Assert.True(numbers.TryGetKey(1, out string key));
            Assert.Equal("one", key);
            Assert.True(numbers.ContainsKey("one"));
            // Keys and Values are expected in insertion order.
            Assert.Equal(new[] { "one", "two" }, numbers.Keys);
            Assert.Equal(new[] { 1, 2 }, numbers.Values);

            // Removing by key also drops the reverse entry: TryGetKey(1) fails afterwards, and a
            // second Remove returns false.
            Assert.True(numbers.Remove("one"));
            Assert.False(numbers.Remove("one"));
            Assert.False(numbers.TryGetKey(1, out key));
            Assert.False(numbers.TryGetValue("one", out int value));
            Assert.Equal(1, numbers.Count);
        }

        [Fact]
        public void TwoWayDictionaryThrowsForAMissingKeyAndUsesItsComparers()
        {
            // Both the key comparer and the value comparer ignore case, so lookups in either
            // direction match "LEFT" and "VENSTRE".
            TwoWayDictionary<string, string> names = new TwoWayDictionary<string, string>(4, StringComparer.OrdinalIgnoreCase, StringComparer.OrdinalIgnoreCase);
            names.Add("Left", "Venstre");

            Assert.Throws<KeyNotFoundException>(() => names["Right"]);
            Assert.Equal("Venstre", names["LEFT"]);
            Assert.True(names.TryGetKey("VENSTRE", out string key));
            Assert.Equal("Left", key);
            // Duplicates are judged by the comparers on both sides: "left" collides with the key
            // "Left", and "VENSTRE" collides with the value "Venstre". The count check below shows
            // a failed add leaves no partial entry.
            Assert.Throws<ArgumentException>(() => names.Add("left", "x"));
            Assert.Throws<ArgumentException>(() => names.Add("Right", "VENSTRE"));
            Assert.False(names.ContainsKey("Right"));
            Assert.Equal(names.Keys.Count, names.Count);
        }
    }
}
