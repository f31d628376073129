/*
 * Runs an application in console mode: reads a credential from the console settings' providers,
 * asks a package manager at the service URL for the named application's code, loads its assemblies
 * into memory and invokes the first console entry point found, passing the command-line arguments.
 * A missing credential or a failed fetch ends in a log message rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Perigon.Reflection;
using NorteTia.API.AppLoader3;
using NorteTia.API.Logging;
using NorteTia.API.Security;

namespace NorteTia.API.StartupEnvironment.Console
{
    class ConsoleLoader
    {
        public static void Execute(string[] args, App_Start_Parameters Parameters)
        {
            ConsoleLogger Log = new ConsoleLogger();

            // Credentials provided in settings (note that in console mode there is no way to prompt for a login)
            Credential Credential = Parameters.ConsoleSettings.DefaultCredentialProviders.GetCredentials();

            // Console mode cannot prompt for a login, so a missing credential stops the run before
            // any server contact.
            if (Credential == null)
            {
                Log.Append("No valid credentials specified.");
                return;
            }

            string serviceurl = Parameters.ServiceURL;
            string username = Credential.CompleteUserName;
            string password = Credential.Password;

            Log.Append("Contacting Server for latest update(this may take a moment)...");

            PackageManager remotepackagemanager = new PackageManager(serviceurl, username, password);

            // Stays null if GetCode throws, so a caught exception leads to the same not-loaded
            // messages as a null result.
            RemoteCode rc = null;

            try
            {
                rc = remotepackagemanager.GetCode(Parameters.Application_NAME);
            }
            catch (Exception ex)
            {
                Log.Append(ex);
            }

            if (rc == null)
            {
                Log.Append("Could not load {0}.", Parameters.Application_DisplayName);
                Log.Append("This server is either not licensed for Control Suite or invalid credentials have been provided.");
            }
            else
            {
                Log.Append("Loading Resources...");

                // load the entire remote package into memory
                List<Assembly> Dlls = rc.Load();

                // Invoke the first console plugin entry-point found.
                List<EntryPoint> Entrypoints = EntryPoint.FindConsoleEntryPoints(Dlls);

                // With no console entry point nothing runs and the method returns quietly; when
                // several exist, only the first is invoked.
                if (Entrypoints.Count > 0)
                {
                    Entrypoints[0].Invoke(args);
                }

            }
        }

        /// <summary>
        /// Writes the sender's string form to standard output.
        /// </summary>
        private static void LogAppended(object sender, EventArgs e)
        {
            string text = sender.ToString();

            System.Console.WriteLine(text);
        }

    }
}
