/*
 * Extension form of string.IsNullOrWhiteSpace that can be called on a null string.
 */
namespace Syvetix.GALVADOR
{
    public static class StringExtensions
    {
        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }
}
