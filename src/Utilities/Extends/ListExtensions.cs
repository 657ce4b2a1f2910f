/*
 * IList helpers that treat index 0 as head and the last index as tail for peeking, removing and
 * inserting, plus moving an existing item to a new index.
 */
using System.Collections.Generic;

namespace PrimeFramework.Utilities.Extends
{
    public static class ListExtensions
    {
        public static T Peek<T>(this IList<T> self)
        {
            // There is no empty check: on an empty list the indexer throws.
            return self[0];
        }

        public static T Tail<T>(this IList<T> self)
        {
            return self[self.Count - 1];
        }

        public static T DeleteHead<T>(this IList<T> self)
        {
            var item = self[0];
            self.RemoveAt(0);
            return item;
        }

        public static bool IsEmpty<T>(this IList<T> self)
        {
            return self.Count == 0;
        }

        public static T DeleteTail<T>(this IList<T> self)
        {
            var item = self[self.Count - 1];
            self.RemoveAt(self.Count - 1);
            return item;
        }

        public static void AddHead<T>(this IList<T> self, T item)
        {
            self.Insert(0, item);
        }

        public static void AddTail<T>(this IList<T> self, T item)
        {
            self.Add(item);
        }

        public static void MoveAt<T>(this IList<T> self, T item, int num)
        {
            // IndexOf finds the first equal item; num is an index in the list after removal, so
            // for [a,b,c], MoveTail(a) removes a and inserts at 2, giving [b,c,a].
            var index = self.IndexOf(item);
            var temp = self[index];
            self.RemoveAt(index);
            self.Insert(num, temp);
        }

        public static void MoveHead<T>(this IList<T> self, T item)
        {
            self.MoveAt(item, 0);
        }

        public static void MoveTail<T>(this IList<T> self, T item)
        {
            self.MoveAt(item, self.Count - 1);
        }
    }
}
