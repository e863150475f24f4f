using System;

using Newtonsoft.Json.Linq;
using NLog;
using NLog.Config;
using ObmeNia.Framework;
using ObmeNia.Logger;
using ObmeNia.NLog;
using Xunit;

namespace ObmeNia.Tests
{
    public class ObmeNiaLoggerTests
    {
        private const string ApplicationKey = "LoggerTests";

        /// <summary>
        /// Default returns the process-wide logger, so these keys hold only if nothing in this test
        /// process called Default first.
        /// </summary>
        private static readonly ObmeNiaLogger Logger = ObmeNiaFactory.Default(ApplicationKey, "TestDevice", "TestOwner", "${level}|${message}", false);

        private static JObject StoredEntry(string token)
        {
            return Assert.Single(StoredEntries.Find(ApplicationKey, token));
        }

        [Fact]
        public void MessageWithArgumentsIsStoredAsOneEntryWithKeysLevelAndLayout()
        {
            // A fresh token matches only this run's entry, because the emulator keeps entries from
            // earlier runs.
            string token = Guid.NewGuid().ToString("N");

            Logger.Warn("order {0} shipped to {1}", token, "Oslo");

            JObject entry = StoredEntry(token);
            Assert.Equal(ApplicationKey, (string)entry["ApplicationKey"]);
            Assert.Equal("TestDevice", (string)entry["DeviceKey"]);
            Assert.Equal("TestOwner", (string)entry["OwnerKey"]);
            Assert.Equal("Warn", (string)entry["Level"]);
            // The layout "${level}|${message}" renders the level as "Warn", with the arguments
            // already filled in.
            Assert.Equal("Warn|order " + token + " shipped to Oslo", (string)entry["Message"]);
            Assert.Equal(JTokenType.Null, entry["Picture"].Type);
        }

        [Fact]
        public void ObmeNiaStoresTheLevelOfEachLogType()
        {
            foreach (LogType logType in Enum.GetValues(typeof(LogType)))
            {
                string token = Guid.NewGuid().ToString("N");

                // The logger's Trace rule enables every level.
                Assert.True(Logger.IsEnabled(logType));
                Logger.ObmeNia(logType, "{0}", token);

                Assert.Equal(logType.ToString(), (string)StoredEntry(token)["Level"]);
            }
        }

        [Fact]
        public void ExceptionCallStoresTheMessageAndTheException()
        {
            string token = Guid.NewGuid().ToString("N");

            Logger.ErrorException("payment " + token + " failed", new InvalidOperationException("card declined"));

            JObject entry = StoredEntry(token);
            Assert.Equal("Error|payment " + token + " failed", (string)entry["Message"]);
            Assert.StartsWith("System.InvalidOperationException: card declined", (string)entry["Exception"]);
        }

        [Fact]
        public void PictureIsStoredWhenTakingPictureIsEnabled()
        {
            string token = Guid.NewGuid().ToString("N");
            // Its own LogFactory keeps this target out of the shared logger's configuration.
            var target = new ObmeNiaTarget { ApplicationKey = "PictureTests", DeviceKey = "TestDevice", OwnerKey = "TestOwner", Layout = "${message}", IsTakingPictureEnabled = true };
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(target);

            using (var logFactory = new LogFactory(config))
                logFactory.GetLogger("PictureTests").Info(token);

            // Json.NET writes byte arrays as base64, and the cast to byte[] reads them back.
            Assert.NotEmpty((byte[])Assert.Single(StoredEntries.Find("PictureTests", token))["Picture"]);
        }
    }
}
