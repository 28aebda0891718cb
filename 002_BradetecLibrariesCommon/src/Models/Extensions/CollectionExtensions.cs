using System.Collections.Generic;
using System.Linq;

namespace Bradetec.Libraries.Common.Models.Extensions
{
    /// <summary>
    /// Set-style comparison helpers that rely only on each item's own Equals(), with no hashing or
    /// sorting.
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        ///     Compares two collections of objects
        /// </summary>
        /// <typeparam name="T">Type of the collections to be compared. Type T must have meaningful implementation of their Equals() method.</typeparam>
        /// <param name="collection1">The first <see cref="ICollection{T}" /> to compare</param>
        /// <param name="collection2">The second <see cref="ICollection{T}" /> to compare</param>
        /// <returns>
        ///     True if if collections contain the same items or are both null; False otherwise
        /// </returns>
        public static bool Equals<T>(ICollection<T> collection1, ICollection<T> collection2)
        {
            // Both loops are needed: checking one direction alone would call {a} equal to {a, b}.
            if (collection1 != null && collection2 != null)
            {
                foreach (var obj1 in collection1)
                {
                    ///Return false as soon as item from set1 is not present in set2
                    ///and for doing this we uses our overloaded contains method and Equal method of object.
                    if (!Contains(collection2, obj1)) return false;
                }

                foreach (var obj2 in collection2)
                {
                    ///Return false as soon as item from set22 is not present in set1
                    ///and for doing this we uses our overloaded contains method and Equal method of object.
                    if (!Contains(collection1, obj2))
                        return false;
                }

                return true;
            }

            // From here on at least one side is null, so only null-versus-null or
            // null-versus-empty can be equal.
            if (collection1 == null && collection2 == null)
                return true;
            if (collection1 == null && !collection2.Any())
                return true;
            if (collection2 == null && !collection1.Any()) return true;

            return false;
        }

        /// <summary>
        ///     Compares a collection against an element
        /// </summary>
        /// <typeparam name="T">Type of the collection. Type T must have meaningful implementation of their Equals() method.</typeparam>
        /// <param name="collection">The first <see cref="ICollection{T}" /> to compare</param>
        /// <param name="element">The element to look for inside the collection</param>
        /// <returns>
        ///     True if collection contains element; False otherwise
        /// </returns>
        public static bool Contains<T>(ICollection<T> collection, T element)
        {
            //Check for object present in set
            foreach (var obj in collection)
            {
                //an object is only said to be present if its Equals() method returns true
                if (obj.Equals(element))
                    return true;
            }

            return false;
        }
    }
}
