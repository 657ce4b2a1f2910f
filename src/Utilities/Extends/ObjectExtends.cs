/*
 * Provides extension helpers for conversion, parsing, casting and range checks. Parsers and casts
 * wrap TryParse or an as-cast in a ParseResult of success flag and value, so callers test
 * IsSuccess instead of catching exceptions; lambda variants call back only on success.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UniRx;
using UnityEngine;
using Object = System.Object;

// ReSharper disable once CheckNamespace
namespace PrimeFramework.Utilities.Extends
{
    // ReSharper disable once InconsistentNaming
    public static class ObjectExtends
    {
        // 型変換 
        public static T ToEnum<T>(this string current)
        {
            // Case-insensitive; Enum.Parse also accepts numeric strings and throws on unknown
            // names.
            return (T) Enum.Parse(typeof(T), current, true);
        }

        public static bool IsNullOrEmpty(this Object current)
        {
            // Only null, or a string equal to the empty string, counts; other objects compare
            // false.
            return (current == null || current.Equals(string.Empty));
        }

        public static bool EqualsTolerance(this float self, float obj, float tolerance = .001f)
        {
            // The comparison is strict, so a difference equal to the tolerance is not a match.
            return Math.Abs(self - obj) < tolerance;
        }

        public static void Merge<T1, T2, T>(this T current, IDictionary<T1, T2> target) where T : IDictionary<T1, T2>
        {
            // Each entry goes through Add, so a key already in current throws for dictionaries
            // like Dictionary<TKey,TValue>.
            target.ToList().ForEach(x => { current.Add(x.Key, x.Value); });
        }

        public static int ToInt<T>(this T current) where T : struct, IComparable, IConvertible, IFormattable
        {
            // Convert.ToInt32 rounds floating values to the nearest even integer, 2.5f to 2 and
            // 3.5f to 4, and throws OverflowException when out of range.
            return Convert.ToInt32(current);
        }

        public static int ToInt(this Enum current)
        {
            return Convert.ToInt32(current);
        }

        public static bool Exists<T>(this ReactiveCollection<T> current, Predicate<T> predicate)
        {
            // Count walks the whole collection instead of stopping at the first match.
            return current.Count(arg => predicate.Invoke(arg)) >= 1;
        }

        public static T GetCacheComponent<T>(this MonoBehaviour current, ref T cache)
            where T : Component
        {
            // Looks up the component on the first call, or again once the cached one is destroyed
            // or missing, and stores it in the caller's field.
            return cache != null ? cache : (cache = current.GetComponent<T>());
        }

        public static ParseResult<int> ToInt(this string strings)
        {
            // Only thousands separators are allowed: '1,234' gives 1234, while '-5' or ' 5' fail;
            // on failure the value is 0.
            var result = int.TryParse(
                strings,
                NumberStyles.AllowThousands,
                CultureInfo.InvariantCulture,
                out var resultValue);
            
            return new ParseResult<int>(result, resultValue);
        }

        public static ParseResult<float> ToFloat(this string strings)
        {
            // Only a decimal point is allowed, read as '.' under the invariant culture: '3.5'
            // parses, while '-3.5', '1e3' and '1,000' fail.
            var hasValue = float.TryParse(
                strings,
                NumberStyles.AllowDecimalPoint,
                CultureInfo.InvariantCulture,
                out var resultValue);
        
            return new ParseResult<float>(hasValue, resultValue);
        }
    
        public static ParseResult<decimal> ToDecimal(this string strings)
        {
            var hasValue = decimal.TryParse(
                strings,
                NumberStyles.AllowDecimalPoint,
                CultureInfo.InvariantCulture,
                out var resultValue);
        
            return new ParseResult<decimal>(hasValue, resultValue);
        }

        public static ParseResult<bool> ToBool(this string strings)
        {
            var hasValue = bool.TryParse(strings, out var resultValue);
            return new ParseResult<bool>(hasValue, resultValue);
        }

        /// <summary>
        /// falseとtrue含まない
        /// 独自のtrue文字列を追加できるようにしたい場合こちらを利用
        /// </summary>
        public static bool ToBoolOriginalList(this string strings, List<string> checkList)
        {
            // Exact, case-sensitive matches against checkList; an empty list gives false.
            return checkList.Any(checkString => strings == checkString);
        }

        // キャスト系
        public static ParseResult<T> ToCast<T>(this object me) where T : class
        {
            var castResult = me as T;
            // The as-cast yields null on a type mismatch, and null input also fails.
            return new ParseResult<T>(castResult != null, castResult);
        }

        public static ParseResult<T> GetComponentSave<T>(this GameObject me)
        {
            var result = me.GetComponent<T>();
            return new ParseResult<T>(result != null, result);
        }

        public static void GetComponentSaveLambda<T>(this GameObject me, Func<T, bool> func)
        {
            var parse = GetComponentSave<T>(me);
            if (parse.IsSuccess)
            {
                func.Invoke(parse.Result);
            }
        }

        public static bool ToConditionalCast<T>(this object me, Func<T, bool> func) where T : class
        {
            var cast = ToCast<T>(me);
            // The pattern also null-checks cast, and && keeps func from running when the cast
            // fails.
            return cast is { IsSuccess: true } && func.Invoke(cast.Result);
        }


        public static void ToLambdaCast<T>(this object me, Func<T, bool> func) where T : class
        {
            var cast = ToCast<T>(me);
            if (cast is { IsSuccess: true })
            {
                func.Invoke(cast.Result);
            }
        }

        // Unity
        /// <summary>
        /// GameObject非アクティブにしてからDestroyする
        /// </summary>
        public static void DestroyWithInactive(this UnityEngine.Object o, GameObject gameObject)
        {
            // Deactivating first hides the object and stops its updates at once, since Destroy
            // takes effect only after the current frame's update.
            gameObject.SetActive(false);
            UnityEngine.Object.Destroy(gameObject);
        }
        
        public static bool IsRange<T>(this T val, T fromValue, T toValue)
            where T : IComparable
        {
            // Both bounds are inclusive, so 5 is in 1..5; with fromValue above toValue nothing is
            // in range.
            if (0 <= val.CompareTo(fromValue) && val.CompareTo(toValue) <= 0)
                return true;
            return false;
        }
    }

    /// <summary>
    /// Immutable pair of outcome and value; after a failed TryParse, Result holds the type's
    /// default.
    /// </summary>
    public class ParseResult<T>
    {
        public readonly bool IsSuccess;
        public readonly T Result;
    
        public ParseResult(bool isSuccess, T result)
        {
            IsSuccess = isSuccess;
            Result = result;
        }
    }
}
