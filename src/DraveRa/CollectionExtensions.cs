/*
 * Helpers that treat a single item as a sequence and append only unseen items to a list.
 */
namespace DraveRa
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class CollectionExtensions
    {
        public static IEnumerable<T> Yield<T>(this T item)
        {
            yield return item;
        }

        public static void AddNewRange<T>(this List<T> list, IEnumerable<T> collection) where T : IEquatable<T>
        {
            // Except relies on item equality and also drops duplicates within collection.
            list.AddRange(collection.Except(list));
        }
    }
}
