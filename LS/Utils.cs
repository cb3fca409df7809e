/*
 * FixDbNull maps null and DBNull to default(T) and converts any other value with
 * Convert.ChangeType, so "5" as int gives 5. Strings.Trim treats null as empty.
 */
using System;

namespace LS
{
    public static class Utils
    {
        /// <summary>A database value as T; default(T) for NULL.</summary>
        public static T FixDbNull<T>(object value)
        {
            if (value == null || value == DBNull.Value)
                return default(T);
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }

    public static class Strings
    {
        public static string Trim(string text)
        {
            return (text ?? "").Trim();
        }
    }
}
