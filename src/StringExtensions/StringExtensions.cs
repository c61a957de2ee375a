/*
 * Parses and formats numbers with the invariant culture, so results do not depend on the system's
 * regional settings. Each TryParse overload wraps the type's own TryParse with NumberStyles.Any,
 * and each ValueToString overload formats with a format string that defaults to "G".
 */
using System;
using System.Globalization;

namespace StringExtensions
{
    public static class TryParse
    {
        /// <summary>
        /// NumberStyles.Any admits surrounding spaces, a leading sign and a decimal point. For
        /// integer types the fraction must be zeros, so "32.0" gives 32, while "32.5" and "256"
        /// fail with val 0.
        /// </summary>
        public static bool StringToValue( string str, out byte val )
        {
            return byte.TryParse( str, NumberStyles.Any, CultureInfo.InvariantCulture, out val );
        }

        public static bool StringToValue( string str, out short val )
        {
            return short.TryParse( str, NumberStyles.Any, CultureInfo.InvariantCulture, out val );
        }

        public static bool StringToValue( string str, out int val )
        {
            return int.TryParse( str, NumberStyles.Any, CultureInfo.InvariantCulture, out val );
        }

        public static bool StringToValue( string str, out long val )
        {
            return long.TryParse( str, NumberStyles.Any, CultureInfo.InvariantCulture, out val );
        }

        public static bool StringToValue( string str, out double val )
        {
            // The invariant culture makes '.' the decimal point and ',' a group separator, so
            // "1,5" parses as 15, not 1.5.
            return double.TryParse( str, NumberStyles.Any, CultureInfo.InvariantCulture, out val );
        }

        /// <summary>
        /// This is the only overload declared with this, so it alone can be called as an extension
        /// on a string.
        /// </summary>
        public static bool StringToValue( this string str, out decimal val )
        {
            return decimal.TryParse( str, NumberStyles.Any, CultureInfo.InvariantCulture, out val );
        }
    }

    public static class StringExtensions
    {
        public static string ValueToString( this byte val, string format = "G" )
        {
            return val.ToString( format, CultureInfo.InvariantCulture );
        }

        public static string ValueToString( this DateTime val, string format = "G" )
        {
            // With "G", the invariant culture gives month/day/year and 24-hour time, whatever the
            // system settings are.
            return val.ToString( format, CultureInfo.InvariantCulture );

        }

        public static string ValueToString( this short val, string format = "G" )
        {
            return val.ToString( format, CultureInfo.InvariantCulture );
        }

        public static string ValueToString( this int val, string format = "G" )
        {
            return val.ToString( format, CultureInfo.InvariantCulture );
        }

        public static string ValueToString( this long val, string format = "G" )
        {
            return val.ToString( format, CultureInfo.InvariantCulture );
        }

        public static string ValueToString( this double val, string format = "G" )
        {
            // With the invariant culture, 1234.5 formats as "1234.5" on every system.
            return val.ToString( format, CultureInfo.InvariantCulture );
        }

        public static string ValueToString( this decimal val, string format = "G" )
        {
            return val.ToString( format, CultureInfo.InvariantCulture );
        }
    }
}
