/*
 * Talks to the app loader web service and keeps the running loader executable current. SoapClient
 * builds its HTTP binding and endpoint in code from a URL. Updater runs a single background check
 * that asks PackageManager whether the package named Loader_NAME matches the entry assembly's
 * version. If it does not, the check moves the running executable aside and saves the server's
 * files next to it, for use on the next run. The Enabled flag is shared between that thread and
 * Stop/StopAsync, and failed checks are retried every CheckFrequency until one completes or the
 * updater is stopped.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Threading;
using NorteTia.API.Logging;
using System.Reflection;
using System.IO;
using System.Windows;
using Perigon.Reflection;

namespace NorteTia.API.AppLoader3
{
    //***********************************************************************************
    // Extensions
    //***********************************************************************************
    public class SoapClient : AppLoaderWebServiceSoapClient
    {
        public string ServiceUrl { get; private set; }

        /// <summary>
        /// The binding and address come from static helpers because instance members cannot be used
        /// before the base constructor runs.
        /// </summary>
        public SoapClient(string _ServiceUrl)
            : base(BASE_CREATEBINDING(), BASE_CREATEREMOTEADDRESS(_ServiceUrl))
        {
            ServiceUrl = _ServiceUrl;
        }

        /// <summary>
        /// ClientBase implements IDisposable explicitly, and this method exposes it as a plain
        /// call.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)this).Dispose();
        }

        //Purpose: To duplicate an existing SoapClient object
        public SoapClient Clone()
        {
            // Only the URL is carried over, so the copy gets a fresh binding and channel.
            return (new SoapClient(this.ServiceUrl));
        }

        private static System.ServiceModel.BasicHttpBinding BASE_CREATEBINDING()
        {
            System.ServiceModel.BasicHttpBinding BasicHttpBinding_AppLoaderWebServiceSoap = new System.ServiceModel.BasicHttpBinding();
            // All three limits are raised to int.MaxValue so that large package messages are not
            // refused by the default quotas.
            BasicHttpBinding_AppLoaderWebServiceSoap.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            BasicHttpBinding_AppLoaderWebServiceSoap.ReaderQuotas.MaxArrayLength = int.MaxValue;
            BasicHttpBinding_AppLoaderWebServiceSoap.MaxReceivedMessageSize = int.MaxValue;
            
            return (BasicHttpBinding_AppLoaderWebServiceSoap);
        }
        private static System.ServiceModel.EndpointAddress BASE_CREATEREMOTEADDRESS(string ServiceUrl)
        {
            return (new System.ServiceModel.EndpointAddress(ServiceUrl));
        }
    }

    //***********************************************************************************
    // Updater
    //***********************************************************************************
    public class Updater
    {
        //*************************************************************
        // Attributes
        //*************************************************************
        private Thread ExecutionThread;
        /// <summary>
        /// Set by Start, and cleared by StopAsync, by Stop, or by the thread when it finishes. A
        /// cleared flag lets Start launch a new check, and it ends the retry loop.
        /// </summary>
        private bool Enabled = false;

        public TimeSpan CheckFrequency { get; private set; }
        public App_Start_Parameters Parameters { get; private set; }
        public Logger Logger { get; private set; }

        //*************************************************************
        // Constructors
        //*************************************************************
        public Updater(App_Start_Parameters _Parameters, Logger _Logger)
            : this(_Parameters, _Logger, new TimeSpan(1, 0, 0))
        {
        }

        public Updater(App_Start_Parameters _Parameters, Logger _Logger, TimeSpan _CheckFrequency)
        {
            this.Parameters = _Parameters;
            this.Logger = _Logger;
            this.CheckFrequency = _CheckFrequency;
        }

        //*************************************************************
        // Execution Controls
        //*************************************************************

        //Purpose: For background update checks
        public void Start()
        {
            if (!Enabled)
            {
                Enabled = true;
                ExecutionThread = new System.Threading.Thread(new ThreadStart(() => { UpdateIfNecessary(this.Parameters, this.Logger); Enabled = false; }));
                ExecutionThread.Start();
            }
        }
        public void StopAsync()
        {
            // Only clears the flag. The thread notices at its next loop test or during its retry
            // wait, and a server call already under way is not cut short.
            Enabled = false;
        }
        public void Stop()
        {
            StopAsync();
            // If Start was never called, there is no thread to wait for. Otherwise Stop waits for
            // the thread to end and ignores any exception from Join.
            if (ExecutionThread != null)
            {
                try
                {
                    ExecutionThread.Join();
                }
                catch (Exception) { }
            }
        }

        //*************************************************************
        // Check Now!
        //*************************************************************

        //Purpose: Immediate update check to server
        private bool UpdateIfNecessary(App_Start_Parameters _Parameters, Logger _Logger)
        {
            bool Updated = false;

            _Logger.Append("Checking if {0} loader needs an update...", _Parameters.Application_DisplayName);

            bool Done = false;

            // The loop repeats only after an exception. Done is set both when the loader is
            // already up to date and after the new files are saved.
            while (Enabled && !Done)
            {
                try
                {
                    // I want to know what version of me, so I can check for differences.
                    PackageManager pm = new PackageManager(_Parameters.ServiceURL, "", "");
                    bool UpToDate = pm.IsPackageUpToDate(_Parameters.Loader_NAME, EntryAssemblyVersion());

                    if (!UpToDate)
                    {
                        // The running executable is moved aside and a copy put back at its path,
                        // so the new files can replace it.
                        UnlockFile(EntryAssemblyLocation());

                        RemoteResource ApplicationResource = pm.GetResource(_Parameters.Loader_NAME);
                        string DefaultWriteLocation = EntryAssemblyPath();
                        PackageHelper.SaveFiles(DefaultWriteLocation, ApplicationResource.Package, EntryAssemblyFileName());
                        Updated = true;
                    }
                    Done = true;
                }
                catch (Exception ex)
                {
                    _Logger.Append(ex);
                    // With the default one-hour frequency, a failure at 10:00 waits until 11:00,
                    // calling Debugging.Sleep in a loop and leaving early once Enabled is cleared.
                    DateTime WhenToRetry = DateTime.Now + CheckFrequency;
                    while ((DateTime.Now < WhenToRetry) && Enabled)
                    {
                        StartupEnvironment.Debugging.Sleep();
                    }
                }
            }

            if (Updated)
                _Logger.Append("Update Applied!  Will take effect on next run.");
            else
                _Logger.Append("{0} is up to date!  Let's load.", _Parameters.Application_DisplayName);
            
            return (Updated);
        }

        private bool UpdateIfNecessary(App_Start_Parameters _Parameters)
        {
            return (false);
        }

        /// <summary>
        /// These helpers all read the entry assembly; the path helpers split its Location into
        /// folder and file name.
        /// </summary>
        private static string EntryAssemblyLocation()
        {
            return (Assembly.GetEntryAssembly().Location);
        }
        private static string EntryAssemblyVersion()
        {
            return (Assembly.GetEntryAssembly().GetName().Version.ToString());
        }
        private static string EntryAssemblyPath()
        {
            return (System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location));
        }
        private static string EntryAssemblyFileName()
        {
            return (System.IO.Path.GetFileName(Assembly.GetEntryAssembly().Location));
        }
        public static string UnlockFile(string FileName)
        {
            // GetTempFileName creates an empty file to reserve a unique name, and that file is
            // deleted so File.Move can take the name.
            string TempPath = System.IO.Path.GetTempFileName();
            System.IO.File.Delete(TempPath);
            // After the move and copy, a new copy sits at the original path while the moved file
            // keeps serving the running process. The moved file's path is returned.
            System.IO.File.Move(FileName, TempPath);
            System.IO.File.Copy(TempPath, FileName);

            return (TempPath);
        }
    }



}
