/*
 * Manages a package cache under one root directory, where each immediate subdirectory holds one
 * cached package wrapped as a PackageCacheItem; Item only builds the path for a name and does not
 * touch the disk.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NorteTia.API.AppLoader3
{
    public class PackageCache
    {
        public const int MAX_CACHE_AGE = 7;//Days
        public string Path { get; private set; }
        public PackageCache(string _Path)
        {
            Path = _Path;
        }
        public List<PackageCacheItem> Items()
        {
            var result = new List<PackageCacheItem>();
            // A missing root yields an empty list rather than an exception.
            if (Directory.Exists(Path))
            {
                foreach (string path in Directory.GetDirectories(Path))
                {
                    result.Add(new PackageCacheItem(path));
                }
            }
            return result;
        }
        public PackageCacheItem Item(string Name)
        {
            return new PackageCacheItem(System.IO.Path.Combine(Path, Name));
        }
        public void Clear()
        {
            if (Directory.Exists(Path))
            {
                try
                {
                    // The recursive delete removes every cached package at once, and any failure
                    // is swallowed.
                    Directory.Delete(Path, true);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
