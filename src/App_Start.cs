/*
 * Starts the host program by choosing a console, GUI or service loader from the detected execution
 * mode. It can also run an auto-updater alongside the loader and stop it once the loader returns.
 * App_Start_Parameters carries the service URL, names and per-mode settings into both the updater
 * and the chosen loader. It builds GUI and console settings with default credential providers.
 */
using NorteTia.API.AppLoader;
using NorteTia.API.AppLoader3;
using NorteTia.API.Logging;
using NorteTia.API.Security;
using NorteTia.API.StartupEnvironment.Console;
using NorteTia.API.StartupEnvironment.Gui;
using NorteTia.API.StartupEnvironment.Service;
using System;
using System.Linq;
using System.Windows;

namespace NorteTia.API
{
    public static class App_Start
    {
        //=====================================================================
        /// <summary>
        /// &lt;STAThread&gt; attempt to prevent the following: http://stackoverflow.com/questions/18729758/getting-an-a-suitable-mediaurlsourceprovider-could-not-be-found-for-the-url-exce
        /// </summary>
        [STAThread]
        public static void Main(string[] args, App_Start_Parameters Parameters)
        {
            // All startup work happens in LoadApp_Normal.
            LoadApp_Normal(args, Parameters);
        }
        //=====================================================================
        private static void LoadApp_Normal(string[] args, App_Start_Parameters Parameters)
        {
            // Messages go to both the console and the debug output. This logger serves only the
            // updater and its shutdown messages, since the loaders receive just args and
            // Parameters.
            MultiLogger _Log = new MultiLogger(new ConsoleLogger(), new DebugLogger());

            NorteTia.API.StartupEnvironment.ExecutionMode _ExecutionMode = NorteTia.API.StartupEnvironment.ConsoleAppCheck.ExecutionMode;

            NorteTia.API.AppLoader3.Updater _Updater = null;

            // The updater is started before the loader, so it runs for the whole time the loader
            // executes.
            if( Parameters.Loader_AutoUpdate)
            {
                _Updater = new AppLoader3.Updater(Parameters, _Log);
                _Updater.Start();
            }

            switch (_ExecutionMode)
            {
                // An undetected mode falls through to the console loader.
                case API.StartupEnvironment.ExecutionMode.Unknown:
                case API.StartupEnvironment.ExecutionMode.Console:
                    NorteTia.API.StartupEnvironment.Console.ConsoleLoader.Execute(args, Parameters);
                    break;
                case API.StartupEnvironment.ExecutionMode.Gui:
                    NorteTia.API.StartupEnvironment.Gui.GuiLoader.Execute(args, Parameters);
                    break;
                case API.StartupEnvironment.ExecutionMode.Service:
                    NorteTia.API.StartupEnvironment.Service.ServiceLoader.Execute(args, Parameters);
                    break;
            }

            // This is reached only after the chosen loader's Execute returns. The two log lines
            // bracket Stop, which they describe as waiting for the update thread to exit.
            if (_Updater != null)
            {
                _Log.Append("Waiting on Update Thread to Exit...");
                _Updater.Stop();
                _Log.Append("Update Thread Exited!");
            }
        }
        //=====================================================================
    }

    //=========================================================================
    public class App_Start_Parameters
    {
        //=====================================================================
        // Members
        //---------------------------------------------------------------------
        //=====================================================================
        // Properties
        //---------------------------------------------------------------------
        public string ServiceURL { get; set; }
        public string Application_DisplayName { get; set; }
        public string Application_NAME { get; set; }
        public string Loader_NAME { get; set; }
        /// <summary>
        /// When true, LoadApp_Normal creates and starts an Updater for the run. It defaults to
        /// false.
        /// </summary>
        public bool Loader_AutoUpdate { get; set; }

        //---------------------------------------------------------------------
        public GuiSettings GuiSettings { get; private set; }
        public ConsoleSettings ConsoleSettings { get; private set; }
        
        //=====================================================================
        // Events
        //--------------------------------------------------------------------- 
        //=====================================================================
        // Constructors & Destructors
        //---------------------------------------------------------------------
        public App_Start_Parameters()
        {
            // Both settings objects are created here and have private setters, so a constructed
            // App_Start_Parameters never has them null. Callers change their contents rather than
            // replace them.
            this.GuiSettings = new GuiSettings();
            this.ConsoleSettings = new ConsoleSettings();
        }
        //=====================================================================
    }

    public class GuiSettings
    {
        public string NewsUrl { get; set; }

        public System.Windows.Media.Imaging.BitmapFrame IconImage { get; set; }

        public System.Windows.Media.Imaging.BitmapImage LogoImage { get; set; }

        public System.Windows.Media.Brush LogoBackground { get; set; }

        public CredentialVisibility CredentialVisibility { get; set; }

        public string DefaultCredentialsLabel { get; set; }

        public CascadingCredentialProvider DefaultCredentialProviders { get; private set; }

        public GuiSettings()
        {
            NewsUrl = "";
            // The defaults are an empty news URL, Specific credential visibility, and a credential
            // chain holding only a BlankCredentialProvider.
            CredentialVisibility = API.CredentialVisibility.Specific;
            DefaultCredentialsLabel = "Default Credentials";
            DefaultCredentialProviders = new CascadingCredentialProvider
                (
                    new BlankCredentialProvider()
                );
        }
    }

    public class ConsoleSettings
    {
        public CascadingCredentialProvider DefaultCredentialProviders { get; private set; }

        public ConsoleSettings()
        {
            // The console chain lists ConfigCredentialProvider ahead of BlankCredentialProvider,
            // unlike the GUI default, which holds only the blank provider.
            DefaultCredentialProviders = new CascadingCredentialProvider
                (
                    new ConfigCredentialProvider(),
                    new BlankCredentialProvider()
                );
        }
    }
}
