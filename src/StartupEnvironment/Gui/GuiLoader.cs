using System.Collections.Generic;
using NorteTia.API.AppLoader3;
using System.Windows;
using Perigon.Reflection;
using System.Security.Cryptography.X509Certificates;
using NorteTia.API.Security;

namespace NorteTia.API.StartupEnvironment.Gui
{
    class GuiLoader
    {
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        static extern bool FreeConsole();

        /// <summary>
        /// Analyzes the Parameter parameters to determine which type of GUI to execute, and then executes it.
        /// </summary>
        /// <param name="args"></param>
        /// <param name="Parameters"></param>
        public static void Execute(string[] args, App_Start_Parameters Parameters)
        {
            Execute_WpfMain(args, Parameters);
        }

        public static void Execute_WpfMain(string[] args, App_Start_Parameters Parameters)
        {
            // Release the console, since the GUI does not use it.
            FreeConsole();

            List<EntryPoint> Entrypoints = null;

            GuiLoader_WpfMain MainWindow = new GuiLoader_WpfMain();

            MainWindow.Parameters = Parameters;

            // Blocks until the window closes; only then is ReturnValue read.
            MainWindow.ShowDialog();

            Entrypoints = MainWindow.ReturnValue;

            // A null list means the window produced no entry points, and nothing is started.
            if (Entrypoints != null)
            {
                if (Entrypoints.Count > 0)
                {
                    // Runs after the loader window has closed, so the loaded application starts
                    // without it.
                    Entrypoints[0].Invoke(args);
                }
            }
        }
    }
}
