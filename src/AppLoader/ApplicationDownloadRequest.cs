/*
 * Keeps an on-disk cache of a downloaded application package under the temp folder, split into a
 * bin folder of module files and an info folder holding the main module name, version and welcome
 * message. Cache_Set clears and rewrites both folders from a package. Cache_Get rebuilds a package
 * from them, or returns null and clears them when they are too old or cannot be read. Cache_Clear
 * deletes both folders.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NorteTia.API.AppLoader
{
    public class ApplicationDownloadRequest
    {
        public string ServiceURL { get; set; }
        public string Application { get; set; }

        public string UserName { get; set; }
        public string Password { get; set; }

        public string CurrentVersion { get; set; }

        /// <summary>
        /// File names are appended to both paths by plain concatenation, so each path must end with
        /// a directory separator, as the default paths do.
        /// </summary>
        public string Path_Bin { get; set; }
        public string Path_Info { get; set; }

        public ApplicationDownloadRequest(string _ServiceURL, string _Application, string _UserName, string _Password, string _CurrentVersion, string _Path_Bin, string _Path_Info)
        {
            this.ServiceURL = _ServiceURL;
            this.Application = _Application;

            this.UserName = _UserName;
            this.Password = _Password;

            this.CurrentVersion = _CurrentVersion;

            this.Path_Bin = _Path_Bin;
            this.Path_Info = _Path_Info;
        }

        /// <summary>
        /// Without explicit paths, bin and info become sibling folders under one root built by
        /// DefaultPath from the URL, application and credentials.
        /// </summary>
        public ApplicationDownloadRequest(string _ServiceURL, string _Application, string _UserName, string _Password, string _CurrentVersion)
            : this(_ServiceURL, _Application, _UserName, _Password, _CurrentVersion,
            (DefaultPath(_ServiceURL, _Application, _UserName, _Password) + @"bin\"), (DefaultPath(_ServiceURL, _Application, _UserName, _Password) + @"info\"))
        {
        }

        public ApplicationDownloadRequest(string _ServiceURL, string _Application, string _UserName, string _Password)
            : this(_ServiceURL, _Application, _UserName, _Password, "0.0.0.0")
        {
        }

        /// <summary>
        /// Builds "&lt;temp&gt;\&lt;URL hash&gt;\&lt;Application&gt;\&lt;user hash&gt;\&lt;password
        /// hash&gt;\". The URL is lowercased before hashing, so URLs that differ only in case share
        /// a folder, while the application name is used as given.
        /// </summary>
        private static string DefaultPath(string ServiceURL, string Application, string UserName, string Password)
        {
            return (string.Format(@"{0}\{1}\{2}\{3}\{4}\", Path.GetTempPath(), Hash(ServiceURL.ToLower()), Application, Hash(UserName), Hash(Password)));
        }
        private static string Hash(string Value)
        {
            // Null becomes the empty string. X8 prints the 32-bit hash as eight uppercase hex
            // digits, and a negative hash prints in two's complement, so -1 gives "FFFFFFFF".
            return ((Value ?? "").GetHashCode().ToString("X8"));
        }

        public void Cache_Set(ApplicationPackageResult_Success_DownloadRequired Package)
        {
            // Clearing first means nothing from an earlier package survives. A package that is
            // neither cacheable nor has a main module leaves the cache empty.
            Cache_Clear();

            if (Package.Cacheable || !string.IsNullOrEmpty(Package.MainModule))
            {
                Directory.CreateDirectory(this.Path_Bin);
                Directory.CreateDirectory(this.Path_Info);

                foreach (FileContainer Module in Package.Files)
                {
                    // A name rejected by ModuleFileName throws here, leaving only the modules
                    // already written in bin.
                    File.WriteAllBytes(this.Path_Bin + ModuleFileName(Module.FileName), Module.FileData);
                }

                // A package that may not be cached is written only to run: with no info, Cache_Get serves nothing.
                if (!Package.Cacheable)
                    return;
                File.WriteAllText(this.Path_Info + "MainModule.txt", Package.MainModule);
                File.WriteAllText(this.Path_Info + "Version.txt", Package.Version);
                File.WriteAllText(this.Path_Info + "WelcomeMessage.txt", Package.WelcomeMessage);
            }
        }
        /// <summary>
        /// Accepts only a bare file name, so writes stay inside the bin folder. Empty, "." and ".."
        /// throw, and so does any name with a directory part: "sub\a.dll" fails because
        /// Path.GetFileName returns "a.dll".
        /// </summary>
        private static string ModuleFileName(string FileName)
        {
            if (string.IsNullOrEmpty(FileName) || FileName == "." || FileName == ".." || Path.GetFileName(FileName) != FileName)
            {
                throw new InvalidDataException(string.Format("Invalid module file name '{0}'.", FileName));
            }
            return (FileName);
        }
        public ApplicationPackageResult_Success_DownloadRequired Cache_Get()
        {
            ApplicationPackageResult_Success_DownloadRequired Output = null;
            try
            {
                if (Directory.Exists(this.Path_Bin))
                {
                    // Age is measured from the bin folder's creation time. A folder older than
                    // MAX_CACHE_AGE days is deleted and null is returned.
                    if (Directory.GetCreationTime(this.Path_Bin) < DateTime.Now.AddDays(-AppLoader3.PackageCache.MAX_CACHE_AGE))
                    {
                        Cache_Clear();
                    }
                    else
                    {
                        ApplicationPackageResult_Success_DownloadRequired CachedPackage = new ApplicationPackageResult_Success_DownloadRequired();

                        CachedPackage.Files = new List<FileContainer>();

                        foreach (String file in Directory.GetFiles(this.Path_Bin))
                        {
                            FileContainer ModuleFile = new FileContainer();
                            ModuleFile.FileName = Path.GetFileName(file);
                            ModuleFile.FileData = File.ReadAllBytes(file);
                            CachedPackage.Files.Add(ModuleFile);
                        }

                        // A missing info file, such as one left out for a non-cacheable package,
                        // throws here. The catch then clears the whole cache and returns null.
                        CachedPackage.MainModule = File.ReadAllText(this.Path_Info + "MainModule.txt");
                        CachedPackage.Version = File.ReadAllText(this.Path_Info + "Version.txt");
                        CachedPackage.WelcomeMessage = File.ReadAllText(this.Path_Info + "WelcomeMessage.txt");

                        Output = CachedPackage;
                    }
                }
            }
            catch (Exception)
            {
                Output = null;
                Cache_Clear();
            }
            return (Output);
        }
        public void Cache_Clear()
        {
            // Each folder is deleted recursively and only if it exists, so clearing an empty cache
            // does nothing.
            if (Directory.Exists(this.Path_Bin))
            {
                Directory.Delete(this.Path_Bin, true);
            }
            if (Directory.Exists(this.Path_Info))
            {
                Directory.Delete(this.Path_Info, true);
            }
        }
    }
}
