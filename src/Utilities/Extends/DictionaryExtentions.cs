/*
 * Formats a dictionary as {key=value,...} in enumeration order; an empty one gives {}.
 */
using System.Collections.Generic;
using System.Linq;

namespace PrimeFramework.Utilities.Extends
{
    public static class DictionaryExtentions
    {
        public static string ToStringKeyValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary)
        {
            return string.Concat("{", string.Join(",", dictionary.Select(kv => kv.Key + "=" + kv.Value).ToArray()), "}");
        }
    }
}
