/*
 * Read-only multi-map in which each key holds a list of values. It exposes the underlying
 * Dictionary key and value collections, membership checks, key lookup by value, a flattened value
 * list and a reactive view.
 */
using System.Collections.Generic;
using UniRx;

namespace PrimeFramework.Utilities
{
  public interface IReadOnlyMultiDictionary<TKey, TValue>
  {
    List<TValue> this[TKey key] { get; }

    Dictionary<TKey, List<TValue>>.KeyCollection Keys { get; }

    Dictionary<TKey, List<TValue>>.ValueCollection Values { get; }

    int Count { get; }

    bool Contains(TKey key, TValue value);

    bool ContainsKey(TKey key);

    IEnumerator<KeyValuePair<TKey, List<TValue>>> GetEnumerator();

    TKey FirstUsedKey(TValue t);

    List<TValue> ValueSelectMany();
    IReadOnlyReactiveDictionary<TKey, TValue> ReadOnlyReactiveDictionary { get; }
  }
}
