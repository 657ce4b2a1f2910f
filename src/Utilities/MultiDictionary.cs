/*
 * Keeps a list of values for each key and mirrors the first value of each key into a
 * ReactiveDictionary exposed read-only. Add and Remove keep the two in step. A new key enters
 * both, removing a key's last value drops the key from both, and removing any other value points
 * the mirror at the list's new head.
 */
using System.Collections.Generic;
using System.Linq;
using UniRx;

namespace PrimeFramework.Utilities
{
    /// <summary>
    /// Maps each key to a list of values; a key whose list empties goes away.
    /// </summary>
    public class MultiDictionary<TKey, TValue> : IReadOnlyMultiDictionary<TKey, TValue>
    {
        private readonly Dictionary<TKey, List<TValue>> _dictionary = new Dictionary<TKey, List<TValue>>();

        /// <summary>
        /// The first value of each key.
        /// </summary>
        private readonly ReactiveDictionary<TKey, TValue> _firstValues = new ReactiveDictionary<TKey, TValue>();

        /// <summary>
        /// An absent key throws KeyNotFoundException. The live list is returned, so changing it
        /// directly does not update the mirror.
        /// </summary>
        public List<TValue> this[TKey key] => _dictionary[key];
        public Dictionary<TKey, List<TValue>>.KeyCollection Keys => _dictionary.Keys;
        public Dictionary<TKey, List<TValue>>.ValueCollection Values => _dictionary.Values;
        public int Count => _dictionary.Count;
        public IReadOnlyReactiveDictionary<TKey, TValue> ReadOnlyReactiveDictionary => _firstValues;

        public void Add(TKey key, TValue value)
        {
            if (!_dictionary.TryGetValue(key, out List<TValue> values))
            {
                _dictionary[key] = values = new List<TValue>();
                // The mirror is set only when the key is created; later adds leave it alone.
                _firstValues[key] = value;
            }

            values.Add(value);
        }

        public bool Remove(TKey key, TValue value)
        {
            if (!_dictionary.TryGetValue(key, out List<TValue> values) || !values.Remove(value))
            {
                return false;
            }

            if (values.Count == 0)
            {
                _dictionary.Remove(key);
                _firstValues.Remove(key);
            }
            else
            {
                // Take a key with [a, b]. Removing a sets the mirror to b, while removing b leaves
                // it at a. With duplicates, List.Remove takes the first match.
                _firstValues[key] = values[0];
            }

            return true;
        }

        public bool Contains(TKey key, TValue value) => _dictionary.TryGetValue(key, out List<TValue> values) && values.Contains(value);

        public bool ContainsKey(TKey key) => _dictionary.ContainsKey(key);

        public IEnumerator<KeyValuePair<TKey, List<TValue>>> GetEnumerator() => _dictionary.GetEnumerator();

        /// <summary>
        /// This gives default(TKey) when no list holds the value. Otherwise it gives the first
        /// match in dictionary enumeration order.
        /// </summary>
        public TKey FirstUsedKey(TValue t) => _dictionary.FirstOrDefault(pair => pair.Value.Contains(t)).Key;

        /// <summary>
        /// This is a new flat list, so changing it leaves the dictionary as it is.
        /// </summary>
        public List<TValue> ValueSelectMany() => _dictionary.Values.SelectMany(values => values).ToList();
    }
}
