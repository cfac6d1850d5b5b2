/*
 * Swaps the given Logger for one fetched from LogManager by name, and falls back to a null logger
 * when the result is null. If the lookup fails, the startup variant records the failure in the
 * Windows event log and rethrows unless a callback is given. The other variant only reports the
 * failure to its optional callback.
 */
using System;
using System.Diagnostics;
using NLog;

namespace BelvaNo.Extensions.NLogExtensions
{
    public static class NLogExtensions
    {
        /// <summary>
        /// Runs FIRST at the Application Startup. Initializes the logger with configurable exception handling.
        /// </summary>
        public static Logger InitializeAtStart(this Logger logger, string loggerName, Action<Exception> catchBehavior = null)
        {
            try
            {
                logger = LogManager.GetLogger(loggerName);
            }
            catch (Exception e)
            {
                // The logger name is also used as the event log source.
                EventLog.WriteEntry(loggerName, "Failed to start logger. Error: \n" + (e.InnerException ?? e).Message);
                if (catchBehavior != null)
                {
                    // The inner exception is passed on, or the failure itself when it has none.
                    catchBehavior(e.InnerException ?? e);
                }
                else
                {
                    // With no callback, the original exception propagates with its stack trace
                    // intact.
                    throw;
                }
            }

            return logger ?? LogManager.CreateNullLogger();
        }
        
        public static Logger Initialize(this Logger logger, string loggerName, Action<Exception> catchBehavior = null)
        {
            try
            {
                logger = LogManager.GetLogger(loggerName);
            }
            catch (Exception e)
            {
                // Without a callback the failure is ignored, and the incoming logger is returned,
                // or a null logger if it was null.
                if (catchBehavior != null)
                {
                    catchBehavior(e.InnerException ?? e);
                }
            }

            return logger ?? LogManager.CreateNullLogger();
        }

    }

}
