using System;

namespace NorteTia.API.AppLoader3
{
    /// <summary>
    /// Holds a downloaded package. Save writes its files without renaming the main module.
    /// </summary>
    public class RemoteResource
    {
        public ApplicationPackageResult_Success_DownloadRequired Package { get; private set; }

        public void Save(String _Path)
        {
            PackageHelper.SaveFiles(_Path, this.Package);
        }

        public RemoteResource(ApplicationPackageResult_Success_DownloadRequired _Package)
        {
            this.Package = _Package;
        }
    }
}
