/*
 * String helpers for padding, removing and filtering substrings, converting between text and
 * bytes, and checking character content. Each regex is built fresh on every call. FilterWords uses
 * every filter word as a case-insensitive regex pattern, and its one-argument overload deletes the
 * matches instead of masking them.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace BelvaNo.Extensions.StringExtensions
{
    public static class StringExtensions
    {
        public static string PadLeftWithSpacing(this string value, int padLength, int spacing, char padChar)
        {
            // PadLeft never shortens, so padLength - spacing below value.Length keeps the front
            // characters and drops the tail.
            string paddedValue = value.PadLeft(padLength - spacing, padChar);

            // e.g. "7" with padLength 5, spacing 2 and padChar '0' becomes "007" and then "00700".
            paddedValue = paddedValue.Substring(0, padLength - spacing);

            paddedValue += new string(padChar, spacing);

            return paddedValue;
        }

        public static string Remove(this string value, params string[] stringsToRemove)
        {
            // Removals run in order on the running result, e.g. "abc" with "b" then "ac" becomes
            // "ac" and then "".
            return stringsToRemove.Aggregate(value, (current, s) => current.Replace(s, ""));
        }

        public static byte[] ToBytes(this string value, Encoding encoding)
        {
            return encoding.GetBytes(value);
        }

        public static string ToString(this byte[] value, Encoding encoding)
        {
            return encoding.GetString(value);
        }

        public static string ToBase64String(this byte[] value)
        {
            return Convert.ToBase64String(value);
        }

        public static bool IsAlphanumeric(this string value)
        {
            var regEx = new Regex("[^a-zA-Z0-9]");

            // The pattern matches any character other than an ASCII letter or digit, so an empty
            // string counts as alphanumeric.
            return !regEx.IsMatch(value);
        }

        public static bool IsNumber(this string value)
        {
            var containsNonNumbersRegex = new Regex("[^0-9.-]");
            var multipleDecimalsRegex = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
            var multipleDashesRegex = new Regex("[0-9]*[-][0-9]*[-][0-9]*");
            var validNumberFormat = new Regex(@"(^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$)|(^[-]?[0-9]+$)");

            // All four checks must pass, e.g. "-1.5" is a number, "1.2.3" fails the
            // multiple-decimals check, and an empty string fails validNumberFormat.
            return (!containsNonNumbersRegex.IsMatch(value) && !multipleDecimalsRegex.IsMatch(value) && !multipleDashesRegex.IsMatch(value) && validNumberFormat.IsMatch(value));
        }

        public static string Right(this string s, int length)
        {
            // A negative length is treated as 0 and gives "". A length of at least s.Length
            // returns s whole, e.g. "hello".Right(3) is "llo".
            length = Math.Max(length, 0);

            if (s.Length > length)
            {
                return s.Substring(s.Length - length, length);
            }
            return s;
        }

        public static string FilterWords(this string s, params string[] filterWords)
        {
            // The '\0' mask means "no mask", so matches are deleted rather than replaced.
            return FilterWords(s, '\0', filterWords);
        }

        public static string FilterWords(this string s, char mask, params string[] filterWords)
        {
            string maskStringCharacter = mask == '\0' ? string.Empty : mask.ToString();

            string maskString = maskStringCharacter;

            foreach (string filterWord in filterWords)
            {
                var filterRegex = new Regex(filterWord, RegexOptions.IgnoreCase | RegexOptions.Multiline);

                if (maskStringCharacter.Length > 0)
                {
                    // The mask is as long as the filter word's own text, e.g. '*' with "bad" gives
                    // "***".
                    for (int i = 1; i < filterWord.Length; i++)
                    {
                        maskString += maskStringCharacter;
                    }
                }

                s = filterRegex.Replace(s, maskString);
                // This resets the mask so the next word's mask length starts over from one
                // character.
                maskString = maskStringCharacter;
            }

            return s;
        }
    }
}
