/*
 * Range checks on comparable values, in non-generic and generic forms: the exclusive forms need
 * the value strictly between both bounds, and the inclusive forms also accept either bound.
 */
namespace ObjectExtensions
{
    using System;

    public static class IComparableExtensions
    {
        public static bool IsInRange(this IComparable source, object min, object max)
        {
            // Example: 5 with bounds 1 and 5 fails here but passes inclusively; if min exceeds
            // max, no value passes either form.
            return source.CompareTo(min) > 0 && source.CompareTo(max) < 0;
        }

        public static bool IsInRangeInclusive(this IComparable source, object min, object max)
        {
            return source.CompareTo(min) >= 0 && source.CompareTo(max) <= 0;
        }

        public static bool IsInRange<T>(this IComparable<T> source, T min, T max)
        {
            return source.CompareTo(min) > 0 && source.CompareTo(max) < 0;
        }

        public static bool IsInRangeInclusive<T>(this IComparable<T> source, T min, T max)
        {
            return source.CompareTo(min) >= 0 && source.CompareTo(max) <= 0;
        }
    }
}
