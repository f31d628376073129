/*
 * WPF window that collects credentials, fetches the application package from the server and finds
 * its GUI entry points. Window_Loaded applies Parameters.GuiSettings, so Parameters must be set
 * before the window loads. LoadButton_Click picks a credential provider and starts Load on a new
 * thread, which logs to the TextBoxLogger and hands the outcome back with Dispatcher.Invoke. On
 * success the entry points go into ReturnValue and the window closes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using Perigon.Reflection;
using NorteTia.API.AppLoader3;
using NorteTia.API.Logging;
using NorteTia.API.Security;

namespace NorteTia.API.StartupEnvironment.Gui
{
    public partial class GuiLoader_WpfMain : Window
    {
        public App_Start_Parameters Parameters { get; set; }

        /// <summary>
        /// The GUI entry points of the loaded package; null while nothing is loaded.
        /// </summary>
        public List<EntryPoint> ReturnValue { get; private set; }

        private TextBoxLogger Log;

        public GuiLoader_WpfMain()
        {
            InitializeComponent();
            Log = new TextBoxLogger(LogBox);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            GuiSettings Settings = Parameters.GuiSettings;

            Title = Parameters.Application_DisplayName;
            Icon = Settings.IconImage;
            Logo.Source = Settings.LogoImage;
            LogoBorder.Background = Settings.LogoBackground;

            if (!string.IsNullOrEmpty(Settings.NewsUrl))
                News.Navigate(new Uri(Settings.NewsUrl));

            // Default is zero, so only the Specific flag changes what is shown.
            bool Specific = (Settings.CredentialVisibility & CredentialVisibility.Specific) == CredentialVisibility.Specific;
            DefaultCredentials.Content = Settings.DefaultCredentialsLabel;
            // Without Specific, default credentials are forced on and the box is locked; with it,
            // the user may untick the box and type a name and password.
            DefaultCredentials.IsChecked = !Specific;
            DefaultCredentials.IsEnabled = Specific;
            SpecificCredentials.Visibility = Specific ? Visibility.Visible : Visibility.Collapsed;
        }

        private void LoadButton_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so == true treats an indeterminate box as unchecked;
            // the cast gives both branches one type.
            CredentialProvider Provider = DefaultCredentials.IsChecked == true
                ? (CredentialProvider)Parameters.GuiSettings.DefaultCredentialProviders
                : new ManualCredentialProvider(UserName.Text, Password.Password);

            LoadButton.IsEnabled = false;
            // The field values are read here on the UI thread, but GetCredentials runs on the new
            // thread; the button stays disabled until Load re-enables it.
            new Thread(() => Load(Provider.GetCredentials())).Start();
        }

        /// <summary>
        /// Runs on a background thread; the window closes once entry points are found, else stays
        /// open for another try.
        /// </summary>
        private void Load(Credential Credential)
        {
            List<EntryPoint> Entrypoints = null;

            if (Credential == null)
            {
                Log.Append("No valid credentials specified.");
            }
            else
            {
                Log.Append("Contacting Server for latest update(this may take a moment)...");

                RemoteCode rc = null;

                try
                {
                    // A thrown exception leaves rc null, so a network error and a null answer end
                    // in the same messages.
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
                }
                else
                {
                    Log.Append(rc.Package.WelcomeMessage);
                    // An empty list still counts as success and closes the window; only a null
                    // result keeps it open.
                    Entrypoints = EntryPoint.FindGuiEntryPoints(rc.Load());
                }
            }

            // Invoke is needed because the button, ReturnValue's reader and Close belong to the UI
            // thread; it blocks this thread until done.
            Dispatcher.Invoke(new Action(() =>
            {
                if (Entrypoints == null)
                {
                    LoadButton.IsEnabled = true;
                }
                else
                {
                    ReturnValue = Entrypoints;
                    Close();
                }
            }));
        }
    }
}
