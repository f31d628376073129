/*
 * Fetches application packages from a SOAP service for one user, keeping a disk cache under the
 * temp folder keyed by service URL, user name and password. GetPackage is the core path: it reads
 * the cache, asks the service whether the cached version is current, downloads only when it is
 * not, and stores cacheable downloads back. GetResource, GetApplication and GetCode wrap the
 * downloaded data in their own types. Calls work on clones of the shared SoapClient rather than on
 * the client itself.
 */
using System;

namespace NorteTia.API.AppLoader3
{
    public class PackageManager
    {
        public string UserName { get; private set; }
        public string Password { get; private set; }
        public SoapClient SoapClient { get; private set; }
        public PackageManager(string _ServiceUrl, string _UserName, string _Password)
        {
            this.SoapClient = new SoapClient(_ServiceUrl);
            UserName = _UserName;
            Password = _Password;
        }
        public PackageManager(SoapClient _SoapClient, string _UserName, string _Password)
        {
            this.SoapClient = _SoapClient;
            UserName = _UserName;
            Password = _Password;
        }
        public RemoteResource GetResource(string _PackageName)
        {
            RemoteResource result = null;
            ApplicationPackageResult_Success_DownloadRequired package = GetPackageData(_PackageName);
            if (package != null)
            {
                result = new RemoteResource(package);
            }
            return result;
        }
        public RemoteApplication GetApplication(string _PackageName)
        {
            RemoteApplication result = null;
            ApplicationPackageResult_Success_DownloadRequired package = GetPackageData(_PackageName);
            if (package != null)
            {
                result = new RemoteApplication(package);
            }
            return result;
        }

        public RemoteCode GetCode(string _PackageName)
        {
            RemoteCode result = null;
            ApplicationPackageResult_Success_DownloadRequired package = GetPackageData(_PackageName);
            if (package != null)
            {
                result = new RemoteCode(package);
            }
            return result;
        }

        public ApplicationPackageResult_Success_DownloadRequired GetPackageData(string _PackageName)
        {
            // The as cast yields null for any result other than a successful download, such as an
            // up-to-date or failed reply, and the Get wrappers then return null too.
            return GetPackage(new PackageRequest(_PackageName)) as ApplicationPackageResult_Success_DownloadRequired;
        }

        public ApplicationPackageResult GetPackage(string _PackageName)
        {
            return GetPackage(new PackageRequest(_PackageName));
        }

        public bool IsPackageUpToDate(string _PackageName, string _CurrentVersion)
        {
            return IsPackageUpToDate(new PackageUpdateRequest(_PackageName, _CurrentVersion));
        }
        public bool IsPackageUpToDate(PackageUpdateRequest Request)
        {
            var result = false;
            // A separate clone is created and disposed for each check, so the call made from
            // GetPackage uses its own client beside the one GetPackage holds open.
            using (var soapClient = this.SoapClient.Clone())
            {
                // Only a reply of the UpToDate type counts as true; any other reply gives false.
                var input = soapClient.PreDownloadApplicationFromVersion(new PreDownloadApplicationFromVersionRequest(Request.PackageName, "", "", UserName, Password, Request.CurrentVersion));
                if (input.PreDownloadApplicationFromVersionResult is ApplicationPackageResult_Success_UpToDate)
                {
                    result = true;
                }
            }
            return result;
        }

        public ApplicationPackageResult GetPackage(PackageRequest Request)
        {
            ApplicationPackageResult result = null;
            // Each service, user and password pair gets its own cache folder. The URL is
            // lowercased so that case variants share a folder, and each part becomes an 8-digit
            // hex hash instead of the raw text.
            string temp_root = string.Format("{0}\\{1}\\{2}\\{3}\\", System.IO.Path.GetTempPath(), Hash(this.SoapClient.ServiceUrl.ToLower()), Hash(UserName), Hash(Password));
            SoapClient soapClient = this.SoapClient.Clone();
            try
            {
                PackageCache cache = new PackageCache(temp_root);
                var cacheItem = cache.Item(Request.PackageName);
                // Reading Value may delete an expired or unreadable entry, in which case it yields
                // null.
                var cachedPackage = cacheItem.Value;
                bool download = true;
                soapClient.Open();
                if (cachedPackage != null)
                {
                    if (IsPackageUpToDate(Request.PackageName, cachedPackage.Version))
                    {
                        download = false;
                        result = cachedPackage;
                    }
                }
                if (download)
                {
                    var output = soapClient.DownloadApplicationFromVersion(new DownloadApplicationFromVersionRequest(Request.PackageName, "", "", UserName, Password, "0.0.0.0"));
                    if (output.DownloadApplicationFromVersionResult is ApplicationPackageResult_Success_DownloadRequired)
                    {
                        cacheItem.Value = (ApplicationPackageResult_Success_DownloadRequired)output.DownloadApplicationFromVersionResult;
                    }
                    // Replies other than a successful download are returned unchanged but are not
                    // cached.
                    result = output.DownloadApplicationFromVersionResult;
                }
                soapClient.Close();
            }
            finally
            {
                // Dispose runs even when an earlier step throws, while Close is reached only on
                // success.
                if (soapClient != null) soapClient.Dispose();
            }
            return result;
        }
        private static string Hash(string Value)
        {
            return (Value ?? "").GetHashCode().ToString("X8");
        }
    }
}
