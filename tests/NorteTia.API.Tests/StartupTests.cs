using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace NorteTia.API.Tests
{
    /// <summary>
    /// The start exe run as a user runs it: console (plain mono) and service (mono-service).
    /// </summary>
    public class StartupTests
    {
        const string CouldNotLoad = "Could not load Sample Application.\nThis server is either not licensed for Control Suite or invalid credentials have been provided.";

        [Fact]
        public void ConsoleLaunchRunsTheConsoleEntryPointThenUsesTheCache()
        {
            using (var server = new StandInServer())
            {
                var loader = Built.LoaderCopy(server.Url);

                var first = Built.RunLoader(loader, "a b");
                Assert.Contains("Contacting Server for latest update(this may take a moment)...\nLoading Resources...\nSampleApp console entry point: 2 argument(s): a b", first);

                var second = Built.RunLoader(loader, "c");
                Assert.Contains("SampleApp console entry point: 1 argument(s): c", second);
                Assert.Contains("PreDownloadApplicationFromVersion SampleApp user 'CUSTOM:demo': Success_UpToDate", server.Output);
                Assert.Single(Regex.Matches(server.Output, "^DownloadApplicationFromVersion", RegexOptions.Multiline));
            }
        }

        [Fact]
        public void ConsoleLaunchWithWrongPasswordCannotLoad()
        {
            using (var server = new StandInServer())
            {
                var output = Built.RunLoader(Built.LoaderCopy(server.Url, "wrong"), "a");
                Assert.EndsWith(CouldNotLoad, output);
                Assert.Contains("Invalid credentials.", server.Output);
            }
        }

        [Fact]
        public void ConsoleLaunchWithoutServerLogsTheException()
        {
            var output = Built.RunLoader(Built.LoaderCopy("http://127.0.0.1:" + Built.FreePort() + "/"), "a");
            Assert.Contains("EndpointNotFoundException", output);
            Assert.EndsWith(CouldNotLoad, output);
        }

        [Fact]
        public void ServiceRunsTheServiceEntryPointUntilSigterm()
        {
            using (var server = new StandInServer())
            {
                var output = RunService(Built.LoaderCopy(server.Url), "SampleApp service entry point: 2 argument(s): a b");
                Assert.Contains("SampleApp service entry point: 2 argument(s): a b", output);
            }
        }

        [Fact]
        public void ServiceWithWrongPasswordRunsNothing()
        {
            using (var server = new StandInServer())
            {
                var output = RunService(Built.LoaderCopy(server.Url, "wrong"), "invalid credentials");
                Assert.EndsWith(CouldNotLoad, output);
            }
        }

        /// <summary>
        /// Starts Loader.exe under mono-service, waits for a line, then stops it with SIGTERM.
        /// </summary>
        static string RunService(string Loader, string Awaited)
        {
            var lines = new System.Collections.Generic.List<string>();
            var service = Built.Start("mono-service", "--no-daemon -l:service.lock Loader.exe a b", Loader, lines);
            for (int i = 0; i < 600 && !string.Join("\n", lines).Contains(Awaited); i++)
                Thread.Sleep(100);

            Process.Start("kill", "-TERM " + service.Id).WaitForExit();
            Assert.True(service.WaitForExit(20000));
            service.WaitForExit();
            return string.Join("\n", lines);
        }
    }
}
