using System;

namespace BelvaNo.Extensions.ObjectExtensions
{
    public static class ObjectExtensions
    {
        public static T To<T>(this object value)
        {
            // Throws InvalidCastException or FormatException when value can't become a T.
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
