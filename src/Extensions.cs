using System;
using System.Collections;
using System.Linq;

namespace GameData
{
    /// <summary>
    /// Reads level values from a Hashtable, whether written by Level.ToHashtable (int, int[]) or
    /// by a JSON reader (long or double, ArrayList or List).
    /// </summary>
    public static class Extensions
    {
        public static int ToInt(this Hashtable hash, string key, int defaultValue = 0)
        {
            return hash[key].ToInt(defaultValue);
        }

        public static int ToInt(this object value, int defaultValue = 0)
        {
            return value == null ? defaultValue : Convert.ToInt32(value);
        }

        public static int[] ToIntArray(this object value)
        {
            return value == null ? new int[0] : ((IEnumerable)value).Cast<object>().Select(item => item.ToInt()).ToArray();
        }
    }
}
