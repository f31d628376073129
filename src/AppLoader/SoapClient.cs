/*
 * Wraps the application-loader SOAP service for one download request. The constructor binds a
 * single client to the request's service URL, and every call shares that client. Each call copies
 * the request's application, credentials and version, plus the local computer name and domain,
 * into a fresh message. PreDownloadApplication and DownloadApplication turn any exception into an
 * ApplicationPackageResult_Failure holding the exception text, so callers get a result object
 * rather than an exception. Audit does not catch, so its failures reach the caller.
 */
using System;
using System.Linq;

namespace NorteTia.API.AppLoader
{
    internal class SoapClient
    {
        //=====================================================================
        // Members
        //---------------------------------------------------------------------
        //=====================================================================
        // Properties
        //---------------------------------------------------------------------
        public ApplicationDownloadRequest DownloadRequest { get; private set; }
        //---------------------------------------------------------------------
        private AppLoaderWebServiceSoapClient Service = null;
        //=====================================================================
        // Events
        //--------------------------------------------------------------------- 
        //=====================================================================
        // Constructors & Destructors
        //---------------------------------------------------------------------
        public SoapClient(ApplicationDownloadRequest _DownloadRequest)
        {
            this.DownloadRequest = _DownloadRequest;

            System.ServiceModel.BasicHttpBinding _Binding = new System.ServiceModel.BasicHttpBinding();
            // Reader quotas and the received-message limit are raised to int.MaxValue so that
            // large responses are not rejected by the binding's much smaller default limits.
            _Binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            _Binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            _Binding.MaxReceivedMessageSize = int.MaxValue;

            
            // ServiceURL must be a valid absolute URI, because EndpointAddress throws otherwise
            // and the constructor fails before Service is assigned.
            System.ServiceModel.EndpointAddress _EndpointAddress = new System.ServiceModel.EndpointAddress(_DownloadRequest.ServiceURL);

            Service = new AppLoaderWebServiceSoapClient(_Binding, _EndpointAddress);
        }
        //=====================================================================
        private string GetComputerName()
        {
            // This is read on every call rather than cached, so each message carries the current
            // value.
            return NetworkInformation.LocalComputer.ComputerName;
        }
        //---------------------------------------------------------------------
        private string GetComputerDomain()
        {
            return NetworkInformation.LocalComputer.DomainName;
        }
        //---------------------------------------------------------------------
        public string GetServiceUrl()
        {
            // Returns the address bound to the client, which is ServiceURL as parsed and
            // normalized by Uri. Its text can therefore differ from the original string.
            return Service.Endpoint.Address.Uri.ToString();
        }
        //=====================================================================
        public void Audit(string Content)
        {
            // Sends the content with the same identity and credential fields as the download
            // calls. There is no try/catch here, so a communication fault propagates out of Audit.
            AuditRequest req = new AuditRequest();
            req.Body = new AuditRequestBody();
            req.Body.Application = DownloadRequest.Application;
            req.Body.ComputerDomain = GetComputerDomain();
            req.Body.ComputerName = GetComputerName();
            req.Body.User = DownloadRequest.UserName;
            req.Body.Password = DownloadRequest.Password;
            req.Body.Content = Content;
            Service.Audit(req);
        }
        //=====================================================================
        /// <summary>
        /// Requests application version information
        /// </summary>
        public ApplicationPackageResult PreDownloadApplication()
        {
            ApplicationPackageResult _result = null;

            PreDownloadApplicationFromVersionRequest _request = new PreDownloadApplicationFromVersionRequest();
            _request.Body = new PreDownloadApplicationFromVersionRequestBody();
            _request.Body.Application = DownloadRequest.Application;
            _request.Body.CurrentVersion = DownloadRequest.CurrentVersion;
            _request.Body.User = DownloadRequest.UserName;
            _request.Body.Password = DownloadRequest.Password;
            _request.Body.ComputerDomain = GetComputerDomain();
            _request.Body.ComputerName = GetComputerName();

            try
            {
                // If the reply body is missing, the resulting exception is caught below. If the
                // result inside it is null, null is returned unchanged.
                _result = Service.PreDownloadApplicationFromVersion(_request).Body.PreDownloadApplicationFromVersionResult;
            }
            catch(Exception ex)
            {
                // ex.ToString() keeps the exception type, message and stack trace in Error.
                // Callers must test the returned type to tell failure from success.
                _result = new ApplicationPackageResult_Failure()
                {
                    Error = ex.ToString()
                };
            }

            return _result;
        }
        //=====================================================================
        /// <summary>
        /// Downloads an application from a version
        /// </summary>
        public ApplicationPackageResult DownloadApplication()
        {
            ApplicationPackageResult _result = null;

            DownloadApplicationFromVersionRequest _request = new DownloadApplicationFromVersionRequest();
            _request.Body = new DownloadApplicationFromVersionRequestBody();
            _request.Body.Application = DownloadRequest.Application;
            _request.Body.CurrentVersion = DownloadRequest.CurrentVersion;
            _request.Body.User = DownloadRequest.UserName;
            _request.Body.Password = DownloadRequest.Password;
            _request.Body.ComputerDomain = GetComputerDomain();
            _request.Body.ComputerName = GetComputerName();

            try
            {
                // Uses the same request fields and failure handling as PreDownloadApplication;
                // only the operation invoked differs.
                _result = Service.DownloadApplicationFromVersion(_request).Body.DownloadApplicationFromVersionResult;
            }
            catch (Exception ex)
            {
                _result = new ApplicationPackageResult_Failure()
                {
                    Error = ex.ToString()
                };
            }

            return _result;
        }
    }
}
