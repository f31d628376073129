using System.Diagnostics;
using System.IO;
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
        /// <summary>
        /// Lines are joined with "\n" by RunLoader and RunService, so this two-line message must
        /// end their output.
        /// </summary>
        const string CouldNotLoad = "Could not load Sample Application.\nThis server is either not licensed for Control Suite or invalid credentials have been provided.";

        [Fact]
        public void ConsoleLaunchRunsTheConsoleEntryPointThenUsesTheCache()
        {
            using (var server = new StandInServer())
            {
                var loader = Built.LoaderCopy(server.Url);

                // A console start runs the method marked for StartMode.Console, not Main, with the
                // arguments passed through.
                var first = Built.RunLoader(loader, "a b");
                Assert.Contains("Contacting Server for latest update(this may take a moment)...\nLoading Resources...\nSampleApp console entry point: 2 argument(s): a b", first);

                // The second run is served from the loader's cache: the server only reports it up
                // to date, and the full download is logged once.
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
                // The password is replaced in the copy's config, and the server refuses the
                // credentials.
                var output = Built.RunLoader(Built.LoaderCopy(server.Url, "wrong"), "a");
                Assert.EndsWith(CouldNotLoad, output);
                Assert.Contains("Invalid credentials.", server.Output);
            }
        }

        [Fact]
        public void ConsoleLaunchWithoutServerLogsTheException()
        {
            // With nothing listening, the exception's type name appears in the output before the
            // final message.
            var output = Built.RunLoader(Built.LoaderCopy("http://127.0.0.1:" + Built.FreePort() + "/"), "a");
            Assert.Contains("EndpointNotFoundException", output);
            Assert.EndsWith(CouldNotLoad, output);
        }

        [Fact]
        public void AutoUpdateReplacesTheLoaderExeWhenItsPackageChanges()
        {
            using (var server = new StandInServer())
            {
                var loader = Built.LoaderCopy(server.Url);
                var config = Path.Combine(loader, "Loader.exe.config");
                // Turns on Loader_AutoUpdate in the copy's config.
                File.WriteAllText(config, File.ReadAllText(config).Replace("\"Loader_AutoUpdate\" value=\"false\"", "\"Loader_AutoUpdate\" value=\"true\""));
                var exe = File.ReadAllBytes(Path.Combine(loader, "Loader.exe"));

                var same = Built.RunLoader(loader, "a");
                Assert.Contains("Sample Application is up to date!  Let's load.", same);
                Assert.Equal(exe, File.ReadAllBytes(Path.Combine(loader, "Loader.exe")));

                var package = Path.Combine(server.DataFolder, "packages", "Loader");
                File.WriteAllText(Path.Combine(package, "package.txt"), File.ReadAllText(Path.Combine(package, "package.txt")).Replace("Version=1.0.0.0", "Version=2.0.0.0"));
                File.WriteAllText(Path.Combine(package, "files", "Loader.exe"), "new loader");

                var newer = Built.RunLoader(loader, "b");
                Assert.Contains("Checking if Sample Application loader needs an update...", newer);
                Assert.Contains("Update Applied!  Will take effect on next run.", newer);
                Assert.Contains("SampleApp console entry point: 1 argument(s): b", newer);
                Assert.Contains("Waiting on Update Thread to Exit...", newer);
                Assert.EndsWith("Update Thread Exited!", newer);
                // The update runs on its own thread; the run waits for it before exiting, so by
                // now the exe on disk has been replaced.
                Assert.Equal("new loader", File.ReadAllText(Path.Combine(loader, "Loader.exe")));
            }
        }

        [Fact]
        public void ServiceRunsTheServiceEntryPointUntilSigterm()
        {
            using (var server = new StandInServer())
            {
                // Waits for the service entry point's line, which carries the a and b passed after
                // Loader.exe.
                var output = RunService(Built.LoaderCopy(server.Url), "SampleApp service entry point: 2 argument(s): a b");
                Assert.Contains("SampleApp service entry point: 2 argument(s): a b", output);
            }
        }

        [Fact]
        public void ServiceWithWrongPasswordRunsNothing()
        {
            using (var server = new StandInServer())
            {
                // Waits for a line containing "invalid credentials", then stops the service; no
                // entry point may run.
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
            // --no-daemon keeps mono-service in the foreground so its output can be captured; -l:
            // names the lock file in the loader's folder.
            var service = Built.Start("mono-service", "--no-daemon -l:service.lock Loader.exe a b", Loader, lines);
            // Polls every 100 ms, for at most 60 seconds, for the awaited text, then goes on to
            // stop the service either way.
            for (int i = 0; i < 600 && !string.Join("\n", lines).Contains(Awaited); i++)
                Thread.Sleep(100);

            // A SIGTERM sent early in the start once went unanswered under mono-service: send it until the service stops.
            for (int i = 0; i < 20 && !service.HasExited; i++)
            {
                // Up to 20 rounds, each waiting one second for the process to exit.
                Process.Start("kill", "-TERM " + service.Id).WaitForExit();
                service.WaitForExit(1000);
            }
            Assert.True(service.HasExited);
            // The wait without a limit lets the redirected output finish reading before the lines
            // are joined.
            service.WaitForExit();
            return string.Join("\n", lines);
        }
    }
}
