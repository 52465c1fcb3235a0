/*
 * Converts database cell values into strings, ints and bools, treating null and DBNull.Value alike
 * as empty.
 */
using System;

namespace Zenritix.Shared.Utilities
{
    public static class ConversionHelper
    {
        #region Conversion
        public static string ConvertToString(object value)
        {
            // An empty value becomes string.Empty rather than null.
            return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }

        public static int ConvertToInt32(object value)
        {
            // An empty value becomes 0. The string "12" gives 12, while "abc" throws
            // FormatException.
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        public static bool ConvertToBoolean(object value)
        {
            // An empty value becomes false, and "true" in any letter case gives true.
            return value != null && value != DBNull.Value && Convert.ToBoolean(value);
        }
        #endregion
    }
}
