/*
 * Reads the loader's settings from this exe's own appSettings into App_Start_Parameters and passes
 * them, with the command-line arguments, to App_Start.Main.
 */
using System;
using System.Configuration;
using NorteTia.API;

namespace Loader
{
    /// <summary>
    /// The product's small loader exe: fills App_Start_Parameters from its own .exe.config.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var settings = ConfigurationManager.AppSettings;
            // A missing key reads as null. Loader_AutoUpdate defaults to false, and bool.Parse
            // throws FormatException for any value other than true or false.
            var parameters = new App_Start_Parameters
            {
                ServiceURL = settings["ServiceURL"],
                Application_NAME = settings["Application_NAME"],
                Application_DisplayName = settings["Application_DisplayName"],
                Loader_NAME = settings["Loader_NAME"],
                Loader_AutoUpdate = bool.Parse(settings["Loader_AutoUpdate"] ?? "false"),
            };
            App_Start.Main(args, parameters);
        }
    }
}
