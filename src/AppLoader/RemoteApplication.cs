/*
 * Decides whether to run a cached package or a fresh one. Execute asks the server through
 * SoapClient whether the cached version is current, downloads and caches when it is not, and falls
 * back to the cache after a failure only if ApprovesWarning agrees. Run logs the welcome message,
 * attempts an audit call, then executes the package's main module in the current AppDomain.
 */
using NorteTia.API.Logging;
using System;

namespace NorteTia.API.AppLoader
{
    public class RemoteApplication
    {
        //=====================================================================
        // Properties
        //---------------------------------------------------------------------
        public Logger Log { get; private set; }
        //=====================================================================
        // Constructors & Destructors
        //---------------------------------------------------------------------
        public RemoteApplication(Logger _Log)
        {
            this.Log = _Log;
        }
        //=====================================================================
        /// <summary>
        /// Asked when the server fails but a cached copy could run; true runs the cached copy.
        /// </summary>
        protected virtual bool ApprovesWarning(string Warning)
        {
            return false;
        }
        //=====================================================================
        /// <summary>
        /// Runs the cached package when the server calls it up to date, else downloads, caches and
        /// runs the new one.
        /// </summary>
        public RemoteApplicationExecutionResult Execute(ApplicationDownloadRequest DownloadRequest, params string[] args)
        {
            SoapClient _Client = new SoapClient(DownloadRequest);

            // Sending the cached version lets the server answer UpToDate; with no cache,
            // CurrentVersion keeps whatever the request already held.
            ApplicationPackageResult_Success_DownloadRequired _Cached = DownloadRequest.Cache_Get();
            if (_Cached != null)
                DownloadRequest.CurrentVersion = _Cached.Version;

            ApplicationPackageResult _Result = _Client.PreDownloadApplication();

            // UpToDate with no cache falls through to a full download, because UpToDate is also a
            // Success.
            if (_Result is ApplicationPackageResult_Success_UpToDate && _Cached != null)
                return Run(_Client, DownloadRequest, _Cached, args);

            if (_Result is ApplicationPackageResult_Success)
            {
                // _Result is replaced so that a Failure from the download, not the pre-download
                // answer, supplies the error below.
                _Result = _Client.DownloadApplication();
                ApplicationPackageResult_Success_DownloadRequired _Package = _Result as ApplicationPackageResult_Success_DownloadRequired;
                if (_Package != null)
                {
                    DownloadRequest.Cache_Set(_Package);
                    return Run(_Client, DownloadRequest, _Package, args);
                }
            }

            ApplicationPackageResult_Failure _Failure = _Result as ApplicationPackageResult_Failure;
            // Any other result, such as a Success that carries no package, gets this generic
            // message.
            string _Error = _Failure != null ? _Failure.Error : "The server sent no package.";

            // With nothing cached there is no fallback, so the error is only logged.
            if (_Cached == null)
            {
                Log.Append(_Error);
                return RemoteApplicationExecutionResult.Failure;
            }
            // The base ApprovesWarning always returns false, so unless a subclass overrides it, a
            // server failure with a cache present ends as UserCanceled.
            if (!ApprovesWarning(_Error))
                return RemoteApplicationExecutionResult.UserCanceled;

            return Run(_Client, DownloadRequest, _Cached, args);
        }
        //---------------------------------------------------------------------
        private RemoteApplicationExecutionResult Run(SoapClient _Client, ApplicationDownloadRequest DownloadRequest, ApplicationPackageResult_Success_DownloadRequired Package, string[] args)
        {
            Log.Append(Package.WelcomeMessage);
            // A failed audit is logged and never stops the run.
            try
            {
                _Client.Audit(string.Format("Started {0} {1}", DownloadRequest.Application, Package.Version));
            }
            catch (Exception ex)
            {
                Log.Append(ex);
            }

            // ExecuteAssembly returns only after the module's entry point returns, so Success
            // follows the package's exit. Path_Bin is joined by plain concatenation and must end
            // with a separator.
            AppDomain.CurrentDomain.ExecuteAssembly(DownloadRequest.Path_Bin + Package.MainModule, args);
            return RemoteApplicationExecutionResult.Success;
        }
        //=====================================================================
    }
}
