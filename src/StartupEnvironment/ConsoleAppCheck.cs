using System;
using System.IO;

namespace NorteTia.API.StartupEnvironment
{
    public static class ConsoleAppCheck
    {
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        static extern uint GetConsoleProcessList(uint[] ProcessList, uint Count);

        /// <summary>
        /// How the loader was started: Service under a service host, Gui when started on Windows
        /// outside a console (the console is this process's own), Console when started from one.
        /// </summary>
        public static ExecutionMode ExecutionMode
        {
            get
            {
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    // Mono's UserInteractive is always false; its service host is mono-service.exe.
                    string host = Path.GetFileName(Environment.GetCommandLineArgs()[0]);
                    return host.Equals("mono-service.exe", StringComparison.OrdinalIgnoreCase) ? ExecutionMode.Service : ExecutionMode.Console;
                }
                if (!Environment.UserInteractive)
                    return ExecutionMode.Service;

                uint count = GetConsoleProcessList(new uint[2], 2);
                return count == 0 ? ExecutionMode.Unknown : count == 1 ? ExecutionMode.Gui : ExecutionMode.Console;
            }
        }
    }
}
