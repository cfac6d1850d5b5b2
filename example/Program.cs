/*
 * Reads name and count from key=value command-line arguments and logs a few conversions of them
 * through NLog. It returns 0 on success, or logs the message and returns 1 when an argument is
 * missing or count is not a whole number.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BelvaNo.Extensions.ArgumentExtensions;
using BelvaNo.Extensions.NLogExtensions;
using BelvaNo.Extensions.StringExtensions;
using NLog;

namespace BelvaNo.Extensions.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Usage: name=<text> count=<whole number>
            Logger logger = default(Logger).InitializeAtStart("Example");
            // Parsing happens outside the try, so nothing it throws is turned into exit code 1.
            Dictionary<string, string> arguments = args.Parse();
            try
            {
                string name = arguments.CastValue<string>("name", "Missing argument: name=<text>");
                int count = arguments.CastValue<int>("count", "Missing argument: count=<number>", "count must be a whole number");
                logger.Info("Hello {0}, alphanumeric: {1}, last two letters: {2}", name, name.IsAlphanumeric(), name.Right(2));
                logger.Info("{0} as Base64: {1}", name, name.ToBytes(Encoding.UTF8).ToBase64String());
                // With count=42 this logs 004200, the result the PadLeftWithSpacing test expects
                // for "42".
                logger.Info("count {0} padded: {1}", count, count.ToString().PadLeftWithSpacing(6, 2, '0'));
                return 0;
            }
            catch (Exception e) when (e is KeyNotFoundException || e is InvalidCastException)
            {
                // The messages passed to CastValue above arrive here as e.Message. Exceptions of
                // any other type escape Main.
                logger.Error(e.Message);
                return 1;
            }
        }
    }
}
