using System.Collections.Generic;

namespace PELDEBEX.Utils.Common
{
    /// <summary>
    /// Null-safe hashing and list comparison used by the equality of the server's objects.
    /// </summary>
    public static class CommonExtensions
    {
        #region Methods

        /// <summary>
        /// Gets the hash code of a value, or 0 for null.
        /// </summary>
        public static int GetObjectHashCode(this object value)
        {
            return value == null ? 0 : value.GetHashCode();
        }

        /// <summary>
        /// Two null lists are equal and one null list is not; otherwise the lists are equal when
        /// they hold equal items in the same order.
        /// </summary>
        public static bool IsListEqual<T>(this IList<T> list, IList<T> other)
        {
            if (list == null || other == null)
            {
                return list == null && other == null;
            }
            if (list.Count != other.Count)
            {
                return false;
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (!EqualityComparer<T>.Default.Equals(list[i], other[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Folds the hash codes of the items in order, so lists that IsListEqual finds equal hash
        /// alike; 0 for a null list.
        /// </summary>
        public static int GetListHashCode<T>(this IList<T> list)
        {
            if (list == null)
            {
                return 0;
            }
            unchecked
            {
                int hashCode = 0;
                foreach (T item in list)
                {
                    hashCode = (hashCode * 397) ^ item.GetObjectHashCode();
                }
                return hashCode;
            }
        }

        #endregion
    }
}
