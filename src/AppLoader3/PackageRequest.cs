using System;

namespace NorteTia.API.AppLoader3
{
    /// <summary>
    /// Parameterless construction gives an empty name rather than null.
    /// </summary>
    public class PackageRequest
    {
        public String PackageName { get; set; }
        public PackageRequest()
            : this("")
        { }
        public PackageRequest(String _PackageName)
        {
            this.PackageName = _PackageName;
        }
    }

    /// <summary>
    /// Carries the version the caller already has. It defaults to an empty string.
    /// </summary>
    public class PackageUpdateRequest : PackageRequest
    {
        public String CurrentVersion { get; set; }
        public PackageUpdateRequest()
            : this("")
        { }
        public PackageUpdateRequest(String _PackageName)
            : this(_PackageName, "")
        { }
        public PackageUpdateRequest(String _PackageName, String _CurrentVersion) : base(_PackageName)
        {
            this.CurrentVersion = _CurrentVersion;
        }
    }
}
