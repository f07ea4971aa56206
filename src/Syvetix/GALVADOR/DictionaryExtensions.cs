using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// These helpers read loosely typed values without throwing. A missing key, a null value or an
    /// unrecognised type all produce the method's default instead of an exception, so callers
    /// cannot tell "absent" from "zero/false/empty".
    /// </summary>
    public static class DictionaryExtensions
    {
        /// <summary>
        /// gets a value for a given key, and converts it to a string appropriately. 
        /// if the value is null or of an unknown type, returns null. 
        /// if the key is not found, returns null. 
        /// </summary>
        /// <param name="dict">the dictionary we're acting on (automatically passed in
        /// </param>
        /// <param name="key">the key</param>
        /// <returns>a string representation of the value</returns>
        public static string GetString(this Dictionary<string, object> dict, string key)
        {
            // ContainsKey comes first because indexing a Dictionary with a missing key throws
            // KeyNotFoundException. A null dict still throws here, and so does a null key.
            if (dict.ContainsKey(key))
            {
                // A stored null fails every "is" test below and falls through to return null. The
                // value is re-read from the dictionary on each test rather than cached.
                if (dict[key] is string)
                    return (string)dict[key];
                else if (dict[key] is decimal)
                    return ((decimal)dict[key]).ToString();
                else if (dict[key] is int)
                    return ((int)dict[key]).ToString();
                else if (dict[key] is bool)
                    return ((bool)dict[key]).ToString();
                else if (dict[key] is DateTime)
                    return ((DateTime)dict[key]).ToString();
            }
            // Reached for a missing key, a null value and any type not listed above, such as long
            // or double.
            return null;
        }

        /// <summary>
        /// gets a value for a given key, and converts it to a decimal appropriately. 
        /// if the value is null, empty, or of an unknown type, or if the key isn't found,  
        /// returns 0. 
        /// </summary>
        /// <param name="dict">the dictionary we're acting on (automatically passed in
        /// </param>
        /// <param name="key">the key</param>
        /// <returns>a decimal impl of the value</returns>
        public static decimal GetDecimal(this Dictionary<string, object> dict, string key)
        {
            // Only decimal, string and int are converted. A double or long stored under the key
            // yields 0, not its value.
            if (dict.ContainsKey(key))
            {
                if (dict[key] is decimal)
                    return (decimal)dict[key];
                else if (dict[key] is string)
                {
                    // TryParse uses the current culture, so "1,5" and "1.5" can parse differently
                    // on different machines.
                    decimal d = 0;
                    // On failure TryParse leaves d at zero and control falls to the final return
                    // 0, so "abc" and "" both give 0.
                    if (decimal.TryParse((string)dict[key], out d))
                        return d;
                }
                else if (dict[key] is int)
                    return (int)dict[key];
            }
            // Zero is also a legitimate stored value, so callers that must tell missing from 0
            // need ContainsKey themselves.
            return 0;
        }

        /// <summary>
        /// gets a value for a given key, and converts it to a int appropriately. 
        /// if the value is null, empty, or of an unknown type, or if the key isn't found,  
        /// returns 0. 
        /// </summary>
        /// <param name="dict">the dictionary we're acting on (automatically passed in
        /// </param>
        /// <param name="key">the key</param>
        /// <returns>an int impl of the value</returns>
        public static int GetInt(this Dictionary<string, object> dict, string key)
        {
            // Only int, string and decimal are handled. A long or double value returns 0.
            if (dict.ContainsKey(key))
            {
                if (dict[key] is int)
                    return (int)dict[key];
                else if (dict[key] is string)
                {
                    // A string holding a fraction such as "2.5" fails int.TryParse and yields 0,
                    // unlike a decimal 2.5, which is truncated to 2.
                    int i = 0;
                    // Strings outside the int range fail to parse and yield 0 rather than
                    // overflowing.
                    if (int.TryParse((string)dict[key], out i))
                        return i;
                }
                else if (dict[key] is decimal)
                    return (int)(decimal)dict[key];
            }
            // Also returned for a string that does not parse.
            return 0;
        }

        /// <summary>
        /// gets a value for a given key, and converts it to a boolean appropriately. 
        /// if the value is null, empty, or of an unknown type, or if the key isn't found,  
        /// returns false. 
        /// </summary>
        /// <param name="dict">the dictionary we're acting on (automatically passed in
        /// </param>
        /// <param name="key">the key</param>
        /// <returns>a boolean impl of the value</returns>
        public static bool GetBoolean(this Dictionary<string, object> dict, string key)
        {
            // Only an exact true, "true" in any case, "1", decimal 1 or int 1 counts as true.
            // Everything else, including "yes", 2 or -1, is false.
            if (dict.ContainsKey(key))
            {
                if (dict[key] is bool)
                    return (bool)dict[key];
                else if (dict[key] is string)
                {
                    // s cannot be null here, because a null value fails the "is string" test, so
                    // calling s.Equals is safe.
                    string s = (string)dict[key];
                    // "1" is compared exactly, so " 1" or "01" is false.
                    if (string.Equals(s, "true", StringComparison.OrdinalIgnoreCase) || s.Equals("1"))
                        return true;
                }
                else if (dict[key] is decimal)
                {
                    decimal d = (decimal)dict[key];
                    // decimal 1.0 and 1.00 compare equal to 1 and are true.
                    if (d == 1)
                        return true;
                }
                else if (dict[key] is int)
                {
                    int i = (int)dict[key];
                    if (i == 1)
                        return true;
                }
            }
            // A missing key and an explicit false are indistinguishable to the caller.
            return false;
        }

        /// <summary>
        /// gets a value for a given key, and converts it to a DateTime appropriately. 
        /// if the value is null, empty, or of an unknown type, or if the key isn't found,  
        /// returns DateTime.MinValue. 
        /// </summary>
        /// <param name="dict">the dictionary we're acting on (automatically passed in
        /// </param>
        /// <param name="key">the key</param>
        /// <returns>a DateTime impl of the value</returns>
        public static DateTime GetDateTime(this Dictionary<string, object> dict, string key)
        {
            // Only DateTime and string values are handled. Strings are parsed with the current
            // culture's date formats.
            if (dict.ContainsKey(key))
            {
                if (dict[key] is DateTime)
                    return (DateTime)dict[key];
                else if (dict[key] is string)
                {
                    // TryParse sets d to DateTime.MinValue on failure, so an unparsable string
                    // reaches the final return.
                    DateTime d = DateTime.MinValue;
                    if (DateTime.TryParse((string)dict[key], out d))
                        return d;
                }
            }
            // DateTime.MinValue serves as the "no date" marker. Callers should compare against it
            // rather than against null.
            return DateTime.MinValue;
        }
    }
}
