/*
 * Windows service host for the loader. Execute blocks in ServiceBase.Run with a ServiceLoader
 * named after the application. OnStart takes credentials from the console settings' default
 * providers and fetches the package through PackageManager, exactly as the GUI loader does, then
 * hands off to a service entry point.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Threading;
using Perigon.Reflection;
using NorteTia.API.AppLoader3;
using NorteTia.API.Logging;
using NorteTia.API.Security;

namespace NorteTia.API.StartupEnvironment.Service
{
    class ServiceLoader : ServiceBase
    {
        private string[] Args;
        private App_Start_Parameters Parameters;

        public static void Execute(string[] args, App_Start_Parameters Parameters)
        {
            // Args keeps the process command line; the startArgs that OnStart receives are
            // ignored.
            ServiceBase.Run(new ServiceLoader { Args = args, Parameters = Parameters, ServiceName = Parameters.Application_NAME });
        }

        /// <summary>
        /// Loads as ConsoleLoader does, without a prompt, then starts the first service entry point
        /// on its own thread so that the service host sees the start complete.
        /// </summary>
        protected override void OnStart(string[] startArgs)
        {
            ConsoleLogger Log = new ConsoleLogger();

            Credential Credential = Parameters.ConsoleSettings.DefaultCredentialProviders.GetCredentials();

            if (Credential == null)
            {
                Log.Append("No valid credentials specified.");
                // Returning here still completes OnStart normally, so the host sees the service as
                // started with nothing running.
                return;
            }

            Log.Append("Contacting Server for latest update(this may take a moment)...");

            RemoteCode rc = null;

            try
            {
                // An exception is logged and leaves rc null, which the next check turns into the
                // failure messages.
                rc = new PackageManager(Parameters.ServiceURL, Credential.CompleteUserName, Credential.Password).GetCode(Parameters.Application_NAME);
            }
            catch (Exception ex)
            {
                Log.Append(ex);
            }

            if (rc == null)
            {
                Log.Append("Could not load {0}.", Parameters.Application_DisplayName);
                Log.Append("This server is either not licensed for Control Suite or invalid credentials have been provided.");
                return;
            }

            Log.Append("Loading Resources...");

            List<EntryPoint> Entrypoints = EntryPoint.FindServiceEntryPoints(rc.Load());

            // With no entry points nothing starts; with several, only the first runs.
            if (Entrypoints.Count > 0)
            {
                Thread thread = new Thread(() => Entrypoints[0].Invoke(Args));
                // A background thread does not by itself keep the process alive.
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }
}
