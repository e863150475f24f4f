using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

using Xunit;

namespace ObmeNia.Tests
{
    public class AzureLogModuleTests
    {
        private const string PageError = "Throw.aspx failed on purpose";

        private static readonly string Site = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site");

        /// <summary>
        /// Runs in the site's own application domain, as ASP.NET hosts it
        /// </summary>
        public class SiteHost : MarshalByRefObject
        {
            public string Request(string page)
            {
                var response = new StringWriter();
                HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, "", response));
                return response.ToString();
            }
        }

        [Fact]
        public void UnhandledRequestErrorIsStoredAsFatalEntryWithTheWebConfigKeys()
        {
            // The site's bin folder gets this test's assemblies, so the hosted application loads
            // the same ones.
            Directory.CreateDirectory(Path.Combine(Site, "bin"));
            foreach (string assembly in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                File.Copy(assembly, Path.Combine(Site, "bin", Path.GetFileName(assembly)), true);
            // Entries from earlier runs stay in the emulator, so they are counted first and the
            // request must add exactly one.
            int stored = StoredEntries.Find("AzureLogModuleSite", PageError).Length;
            // CreateApplicationHost starts a separate application domain rooted at the site
            // folder, and calls on SiteHost cross into it.
            var host = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", Site);

            Assert.Contains(PageError, host.Request("Throw.aspx"));

            var entries = StoredEntries.Find("AzureLogModuleSite", PageError);
            Assert.Equal(stored + 1, entries.Length);
            // Blob names sort by time after the key prefix, so the new entry follows the earlier
            // ones.
            var entry = entries[stored];
            Assert.Equal("Fatal", (string)entry["Level"]);
            Assert.Equal("WebServer", (string)entry["DeviceKey"]);
            Assert.Equal("SiteOwner", (string)entry["OwnerKey"]);
            Assert.Contains("|FATAL|", (string)entry["Message"]);
            Assert.Contains("System.InvalidOperationException: " + PageError, (string)entry["Exception"]);
        }
    }
}
