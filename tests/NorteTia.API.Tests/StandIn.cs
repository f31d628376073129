using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorteTia.API.Tests
{
    /// <summary>
    /// The stand-in application server, started on a free port with a copy of its data folder.
    /// </summary>
    sealed class StandInServer : IDisposable
    {
        public string Url { get; private set; }
        public string DataFolder { get; private set; }
        /// <summary>
        /// The server's mono process, stopped by Dispose.
        /// </summary>
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public StandInServer()
        {
            // The server works in a copy, so audit.log and the package edits made by tests never
            // reach the build folder.
            DataFolder = Built.TempFolder();
            Built.CopyFolder(Built.Folder("stubs/AppServer"), DataFolder);
            int port = Built.FreePort();
            Url = "http://127.0.0.1:" + port + "/AppLoaderWebService.asmx";
            // Start also points TMPDIR at a tmp folder under DataFolder.
            process = Built.Start("mono", string.Format("AppServer.exe {0} \"{1}\"", port, DataFolder), DataFolder, lines);
            // Polls every 100 ms, for at most 10 seconds, for the server's "Listening" line. If
            // the line never comes it goes on anyway, and the test fails at its first call.
            for (int i = 0; i < 100 && !Output.Contains("Listening"); i++)
                Thread.Sleep(100);
        }

        public string Output
        {
            // Lines are added on the process's reader threads, so reads take the same lock.
            get { lock (lines) return string.Join("\n", lines); }
        }

        public void Dispose()
        {
            // Dispose may run twice, as when a test stops the server inside its using block. The
            // second call only waits on a process that has already exited.
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
        }
    }

    static class Built
    {
        /// <summary>
        /// A project's build folder, beside this test project's own (bin/Configuration/net48).
        /// </summary>
        public static string Folder(string Project)
        {
            // The trailing separator is trimmed so that Name and Parent see the last folder.
            var own = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            // Five levels up from this project's build folder. For
            // root/tests/NorteTia.API.Tests/bin/Debug/net48 they are Debug, bin,
            // NorteTia.API.Tests, tests and root, giving root/Project/bin/Debug/net48.
            var root = own.Parent.Parent.Parent.Parent.Parent.FullName;
            return Path.Combine(root, Project, "bin", own.Parent.Name, own.Name);
        }

        /// <summary>
        /// A copy of Loader's build folder whose config points at Url, with its own temp folder
        /// (TMPDIR) for the package cache.
        /// </summary>
        public static string LoaderCopy(string Url, string Password = "secret")
        {
            var folder = TempFolder();
            CopyFolder(Folder("Loader"), folder);
            var config = Path.Combine(folder, "Loader.exe.config");
            // The replacements match exact text in the built config; if that text differs, the
            // copy silently keeps the built URL or password.
            File.WriteAllText(config, File.ReadAllText(config)
                .Replace("http://127.0.0.1:8731/AppLoaderWebService.asmx", Url)
                .Replace("value=\"secret\"", "value=\"" + Password + "\""));
            // Start points TMPDIR at this folder when the loader runs from here, so the loader's
            // cache stays inside this copy.
            Directory.CreateDirectory(Path.Combine(folder, "tmp"));
            return folder;
        }

        public static string RunLoader(string Folder, string Args)
        {
            var lines = new List<string>();
            var process = Start("mono", "Loader.exe " + Args, Folder, lines);
            // Fails after two minutes, and only then waits again without a limit. That second wait
            // also lets the redirected output finish reading, so every line is in the list before
            // it is joined.
            Assert.True(process.WaitForExit(120000));
            process.WaitForExit();
            return string.Join("\n", lines);
        }

        public static Process Start(string File, string Args, string Folder, List<string> Lines)
        {
            var info = new ProcessStartInfo(File, Args)
            {
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // Asks Mono to map Windows-style paths, with backslashes and any letter case, onto the
            // file system.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["TMPDIR"] = Path.Combine(Folder, "tmp");
            var process = new Process { StartInfo = info };
            // A null line marks the end of a stream. The lock guards the list, which is also read
            // while the process runs.
            DataReceivedEventHandler add = (sender, e) => { if (e.Data != null) lock (Lines) Lines.Add(e.Data); };
            process.OutputDataReceived += add;
            process.ErrorDataReceived += add;
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        public static string TempFolder()
        {
            // A new GUID for each call, so folders never collide. They are not deleted afterwards.
            var folder = Path.Combine(Path.GetTempPath(), "loader-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static void CopyFolder(string From, string To)
        {
            foreach (var file in Directory.GetFiles(From, "*", SearchOption.AllDirectories))
            {
                // The relative path comes from cutting From and one separator off the front, so
                // From must not end in a separator. For From "/a/b", the file "/a/b/x/y.txt" maps
                // to To/x/y.txt.
                var target = Path.Combine(To, file.Substring(From.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
