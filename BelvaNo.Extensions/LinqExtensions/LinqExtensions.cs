/*
 * Extension helpers for collections: membership tests, an eager ForEach, any/all containment
 * checks, and array slicing. The IsNotIn overloads are the negation of the matching IsIn
 * overloads. Every IsIn overload returns false for a null source.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelvaNo.Extensions.LinqExtensions
{
    public static class LinqExtensions
    {
        public static bool IsNotIn<T>(this T source, params T[] list)
        {
            return !source.IsIn(list);
        }

        public static bool IsNotIn<T>(this T source, IEnumerable<T> list)
        {
            return !source.IsIn(list);
        }

        public static bool IsIn<T>(this T source, params T[] list)
        {
            // Because of this check, a null source is never found, even in a list that holds null.
            if (source == null)
                return false;
            // AsEnumerable makes this call use LINQ's Contains with the default equality comparer.
            return list.AsEnumerable().Contains(source);
        }

        public static bool IsIn<T>(this T source, IEnumerable<T> list)
        {
            if (source == null)
                return false;
            return list.Contains(source);
        }

        public static bool IsIn<T>(this T source, IEqualityComparer<T> comparer, params T[] list)
        {
            if (source == null)
                return false;
            return list.AsEnumerable().Contains(source, comparer);
        }

        public static bool IsIn<T>(this T source, IEnumerable<T> list, IEqualityComparer<T> comparer)
        {
            if (source == null)
                return false;
            return list.Contains(source, comparer);
        }

        public static void ForEach<T>(this IEnumerable<T> @enum, Action<T> mapFunction)
        {
            // This runs at once on every item, unlike a lazy LINQ operator.
            foreach (T item in @enum)
                mapFunction(item);
        }

        public static bool ContainsAny<T>(this IEnumerable<T> collection, IEnumerable<T> objects)
        {
            // Each item in objects rescans collection. An empty objects gives false here, but
            // gives true in ContainsAll.
            return objects.Any(obj => collection.Contains(obj));
        }

        public static bool ContainsAll<T>(this IEnumerable<T> collection, IEnumerable<T> objects)
        {
            return objects.All(obj => collection.Contains(obj));
        }

        public static IEnumerable<T> Slice<T>(this T[] array, Int32 start, Int32 end)
        {
            if (end < 0)
            {
                // A negative end counts from the back, e.g. length 10, end -1 gives 10-1 = 9.
                end = array.Length + end;
            }
            // end is exclusive, e.g. length 10 with start 2 and end -1 makes end 9, so len is 7
            // and the result holds items 2 to 8.
            int len = end - start;

            var res = new T[len];
            for (int i = 0; i < len; ++i)
            {
                res[i] = array[i + start];
            }
            // The result is a new array, so later changes to the source do not show up in it.
            return res;
        }
    }
}
