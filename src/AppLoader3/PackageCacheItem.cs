/*
 * Stores one cached package in its own directory, with the Value property routing reads to
 * Cache_Get and writes to Cache_Set. Entries expire by the directory's creation time, which Touch
 * resets to now, and an unreadable entry is deleted so the read returns null.
 */
using System;
using System.IO;

namespace NorteTia.API.AppLoader3
{
    public class PackageCacheItem
    {
        public PackageCache PackageCache { get; private set; }

        public string Path { get; private set; }
        public PackageCacheItem(string _Path)
        {
            Path = _Path;
        }
        public ApplicationPackageResult_Success_DownloadRequired Value
        {
            get
            {
                return Cache_Get();
            }
            set
            {
                Cache_Set(value);
            }
        }

        private void Cache_Set(ApplicationPackageResult_Success_DownloadRequired Package)
        {
            // Clearing first means that a package which is not cacheable, or has no main module,
            // still removes the previous entry instead of leaving it behind.
            Clear();
            if ((Package.Cacheable) && !string.IsNullOrEmpty(Package.MainModule))
            {
                PackageHelper.SavePackage(Package, Path);
            }
        }

        private ApplicationPackageResult_Success_DownloadRequired Cache_Get()
        {
            ApplicationPackageResult_Success_DownloadRequired result = null;
            try
            {
                if (Directory.Exists(Path))
                {
                    // With MAX_CACHE_AGE at 7, a directory created 8 days ago is past its limit,
                    // so it is deleted and the getter returns null.
                    if (Directory.GetCreationTime(Path).AddDays(PackageCache.MAX_CACHE_AGE) < DateTime.Now)
                    {
                        Clear();
                    }
                    else
                    {
                        result = PackageHelper.LoadPackage(Path);
                    }
                }
            }
            catch (Exception)
            {
                // A load failure is treated as a cache miss, and the entry is deleted so the next
                // read does not fail the same way.
                result = null;
                Clear();
            }
            return result;
        }

        public void Touch()
        {
            if (Directory.Exists(Path))
            {
                Directory.SetCreationTime(Path, DateTime.Now);
                // Mono can't set a folder's creation time: it reads it from the write and change times.
                Directory.SetLastWriteTime(Path, DateTime.Now);
            }
        }

        public void Clear()
        {
            if (Directory.Exists(Path))
            {
                Directory.Delete(Path, true);
            }
        }

    }
}
