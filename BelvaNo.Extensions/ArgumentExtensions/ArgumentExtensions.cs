/*
 * Turns command-line style "key=value" strings into a dictionary and then reads typed values out
 * of it. Parse builds the string map, and CastValue looks up one key and converts its text through
 * the To<T> extension from ObjectExtensions. When CastValue is given an exceptions list, it
 * records each failure there and returns default(T), so callers can check many keys and report
 * every error at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BelvaNo.Extensions.ObjectExtensions;

namespace BelvaNo.Extensions.ArgumentExtensions
{
    public static class ArgumentExtensions
    {
        public static Dictionary<string, string> Parse(this IEnumerable<string> args, char splitChar = '=', string notFoundValue = "")
        {
            // Each arg is split on splitChar and the first piece is the key. Exactly two pieces
            // give the value, and any other count gives notFoundValue, e.g. "a=b=c" splits into 3
            // pieces and maps "a" to notFoundValue. A repeated key makes ToDictionary throw.
            return args.Select(a => a.Split(splitChar)).ToDictionary(s => s[0], s => s.Length == 2 ? s[1] : notFoundValue);
        }

        public static T CastValue<T>(this IDictionary<string, string> dictionary, string key, string notFoundMessage = null, string invalidCastMessage = null, IList<Exception> exceptions = null)
        {
            string value;
            dictionary.TryGetValue(key, out value);
            // A key that is present but maps to null is handled the same as a missing key.
            if (value == null)
            {
                KeyNotFoundException ex = new KeyNotFoundException(notFoundMessage ?? string.Format("Key {0} was not found.", key));
                if (exceptions != null)
                {
                    exceptions.Add(ex);
                    return default(T);
                }
                else
                    throw ex;
            }
            else
            {
                try
                {
                    return value.To<T>();
                }
                catch (Exception ex)
                {
                    if (exceptions != null)
                        exceptions.Add(ex is InvalidCastException || ex is FormatException ? (invalidCastMessage == null ? ex : new InvalidCastException(invalidCastMessage, ex)) : ex);
                    else if (ex is InvalidCastException || ex is FormatException)
                        throw new InvalidCastException(invalidCastMessage, ex);
                    else
                        throw;

                    // Only reached when failures are being collected, since every other branch
                    // throws.
                    return default(T);
                }
            }
        }
    }
}
