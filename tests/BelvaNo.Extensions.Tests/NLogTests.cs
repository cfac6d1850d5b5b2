/*
 * Tests the NLog logger initialization extensions. Both variants must return a logger with the
 * given name that writes to the configured target. On a broken configuration, InitializeAtStart
 * hands the inner exception to a handler and returns a NullLogger, or rethrows without one.
 * Initialize instead returns the logger it was called on. Dispose removes the broken file and
 * resets NLog's global settings after each test.
 */
using System;
using System.IO;
using System.Xml;
using BelvaNo.Extensions.NLogExtensions;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;

namespace BelvaNo.Extensions.Tests
{
    // These tests change NLog's global state, so they share one class and restore it after each.
    public class NLogTests : IDisposable
    {
        /// <summary>
        /// NLog looks for NLog.config in the application's base folder, so a file written here is
        /// read when the configuration next loads.
        /// </summary>
        private readonly string brokenConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NLog.config");

        public void Dispose()
        {
            System.IO.File.Delete(brokenConfig);
            LogManager.ThrowConfigExceptions = null;
            LogManager.Configuration = null;
            // NLog loads its configuration only while no logger is cached, as at start-up.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            LogManager.ReconfigExistingLoggers(true);
        }

        private void BreakConfig()
        {
            // The XML is left unclosed, so loading fails with an XmlException. Clearing
            // Configuration makes the next use read this file.
            System.IO.File.WriteAllText(brokenConfig, "<nlog><targets>");
            LogManager.ThrowConfigExceptions = true;
            LogManager.Configuration = null;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void InitializeGivesNamedLoggerThatLogsToTarget(bool atStart)
        {
            var target = new MemoryTarget { Layout = "${logger}: ${message}" };
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(target);
            LogManager.Configuration = config;

            // default(Logger) is null; the extensions are called on a null receiver and must build
            // the logger themselves.
            Logger logger = atStart ? default(Logger).InitializeAtStart("Jobs") : default(Logger).Initialize("Jobs");
            logger.Info("started");

            Assert.Equal("Jobs", logger.Name);
            Assert.Equal(new[] { "Jobs: started" }, target.Logs);
        }

        [Fact]
        public void InitializeAtStartHandsInnerExceptionToHandlerOrRethrows()
        {
            BreakConfig();
            Exception handled = null;
            Logger logger = default(Logger).InitializeAtStart("Broken1", e => handled = e);
            Assert.IsAssignableFrom<XmlException>(handled);
            Assert.IsType<NullLogger>(logger);

            // Cleared again so the broken file is read once more. With no handler, the
            // configuration exception must propagate.
            LogManager.Configuration = null;
            Assert.Throws<NLogConfigurationException>(() => default(Logger).InitializeAtStart("Broken2"));
        }

        [Fact]
        public void InitializeKeepsIncomingLoggerOnFailure()
        {
            Logger incoming = LogManager.CreateNullLogger();
            BreakConfig();
            Exception handled = null;
            // On failure, the logger the call was made on comes back unchanged.
            Assert.Same(incoming, incoming.Initialize("Broken3", e => handled = e));
            Assert.IsAssignableFrom<XmlException>(handled);

            LogManager.Configuration = null;
            Assert.Same(incoming, incoming.Initialize("Broken4"));
        }
    }
}
