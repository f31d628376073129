using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using NorteTia.API.AppLoader;
using NorteTia.API.Logging;
using Xunit;

namespace NorteTia.API.Tests
{
    public class LegacyAppLoaderTests
    {
        /// <summary>
        /// Records every warning the loader asks the user to approve and declines each one, so any
        /// run that needs approval ends as UserCanceled and nothing is started.
        /// </summary>
        class DecliningApplication : RemoteApplication
        {
            public List<string> Warnings = new List<string>();

            public DecliningApplication() : base(new Logger()) { }

            protected override bool ApprovesWarning(string Warning)
            {
                Warnings.Add(Warning);
                return false;
            }
        }

        static ApplicationDownloadRequest Request(string Url, string Folder)
        {
            // Both folder paths end in a separator because the request joins names to them by
            // plain concatenation, as Path_Bin + "App.exe" below shows.
            return new ApplicationDownloadRequest(Url, "SampleApp", "CUSTOM:demo", "secret", "0.0.0.0",
                Path.Combine(Folder, "bin") + "/", Path.Combine(Folder, "info") + "/");
        }

        [Fact]
        public void RunDownloadsCachesAuditsThenRunsTheCachedCopy()
        {
            var cache = Built.TempFolder();
            var app = new DecliningApplication();
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                using (var server = new StandInServer())
                {
                    // The cache is empty, so this run must download the package, write
                    // SampleApp.exe into bin, run it in this process with "x" and "y", and audit
                    // the run on the server.
                    Assert.Equal(RemoteApplicationExecutionResult.Success, app.Execute(Request(server.Url, cache), "x", "y"));
                    Assert.Contains("SampleApp Main: 2 argument(s): x y", output.ToString());
                    Assert.True(File.Exists(Path.Combine(cache, "bin", "SampleApp.exe")));
                    Assert.Contains("SampleApp CUSTOM:demo", File.ReadAllText(Path.Combine(server.DataFolder, "audit.log")));

                    // The second run finds the cached version current: the server answers the
                    // pre-download call with Success_UpToDate, and the full download stays logged
                    // only once.
                    Assert.Equal(RemoteApplicationExecutionResult.Success, app.Execute(Request(server.Url, cache), "z"));
                    Assert.Contains("SampleApp Main: 1 argument(s): z", output.ToString());
                    Assert.Contains("PreDownloadApplicationFromVersion SampleApp user 'CUSTOM:demo': Success_UpToDate", server.Output);
                    Assert.Single(Regex.Matches(server.Output, "^DownloadApplicationFromVersion", RegexOptions.Multiline));

                    // Server stopped with a cached copy: the user is asked, and no runs nothing.
                    server.Dispose();
                    // With the server gone but a copy cached, the loader asks for approval through
                    // a single warning; the decline gives UserCanceled, and the run with "w" never
                    // prints.
                    Assert.Equal(RemoteApplicationExecutionResult.UserCanceled, app.Execute(Request(server.Url, cache), "w"));
                    Assert.Single(app.Warnings);
                    Assert.DoesNotContain("argument(s): w", output.ToString());
                }
            }
            finally
            {
                // Restored even when an assert fails, so later tests do not write into this
                // StringWriter.
                Console.SetOut(console);
            }
        }

        [Fact]
        public void RunWithoutCacheOrServerFails()
        {
            var app = new DecliningApplication();
            // FreePort gives a port nothing listens on, and a fresh folder holds no cache, so the
            // run fails outright without asking the user anything.
            var result = app.Execute(Request("http://127.0.0.1:" + Built.FreePort() + "/", Built.TempFolder()));
            Assert.Equal(RemoteApplicationExecutionResult.Failure, result);
            Assert.Empty(app.Warnings);
        }

        /// <summary>
        /// A package of one three-byte file whose name is the caller's, marked Cacheable so
        /// Cache_Set keeps it.
        /// </summary>
        static ApplicationPackageResult_Success_DownloadRequired Package(string FileName)
        {
            return new ApplicationPackageResult_Success_DownloadRequired
            {
                Files = new List<FileContainer> { new FileContainer { FileName = FileName, FileData = new byte[] { 1, 2, 3 } } },
                MainModule = "App.exe",
                Version = "2.0.0.0",
                WelcomeMessage = "Hello",
                Cacheable = true,
            };
        }

        [Fact]
        public void CacheRoundTripsOnlyACacheablePackage()
        {
            var request = Request("http://127.0.0.1/", Built.TempFolder());
            request.Cache_Set(Package("App.exe"));

            var cached = request.Cache_Get();
            Assert.Equal("App.exe", cached.Files[0].FileName);
            Assert.Equal(new byte[] { 1, 2, 3 }, cached.Files[0].FileData);
            Assert.Equal("App.exe", cached.MainModule);
            Assert.Equal("2.0.0.0", cached.Version);
            Assert.Equal("Hello", cached.WelcomeMessage);

            // One that may not be cached is written to run, and not served again.
            var notCacheable = Package("App.exe");
            notCacheable.Cacheable = false;
            request.Cache_Set(notCacheable);
            Assert.True(File.Exists(request.Path_Bin + "App.exe"));
            Assert.Null(request.Cache_Get());
        }

        [Fact]
        public void CacheRefusesModuleNamesOutsideItsFolder()
        {
            var folder = Built.TempFolder();
            var request = Request("http://127.0.0.1/", folder);
            // From the bin folder "../evil.dll" would resolve to the test folder itself, so the
            // refusal must come before anything is written there.
            Assert.Throws<InvalidDataException>(() => request.Cache_Set(Package("../evil.dll")));
            Assert.False(File.Exists(Path.Combine(folder, "evil.dll")));
        }

        [Fact]
        public void CacheExpiresAfterSevenDays()
        {
            var request = Request("http://127.0.0.1/", Built.TempFolder());
            request.Cache_Set(Package("App.exe"));
            var eightDaysAgo = DateTime.Now.AddDays(-8);
            // Mono reads a folder's creation time from its change and write times.
            Directory.SetCreationTime(request.Path_Bin, eightDaysAgo);
            // Eight days old is one day past the seven-day limit; reading an expired cache gives
            // null and deletes the bin folder.
            Directory.SetLastWriteTime(request.Path_Bin, eightDaysAgo);

            Assert.Null(request.Cache_Get());
            Assert.False(Directory.Exists(request.Path_Bin));
        }
    }
}
