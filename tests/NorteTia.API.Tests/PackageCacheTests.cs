/*
 * Tests of the newer package cache in AppLoader3. A PackageCacheItem saves a package when its
 * Value is set and loads it back when Value is read. It reads as null and removes its folder once
 * older than PackageCache.MAX_CACHE_AGE days, and Touch renews it. PackageHelper.LoadFiles is also
 * checked for how it names the files under a folder.
 */
using System;
using System.IO;
using System.Linq;
using NorteTia.API.AppLoader3;
using Xunit;

namespace NorteTia.API.Tests
{
    public class PackageCacheTests
    {
        static PackageCacheItem SavedItem()
        {
            var item = new PackageCache(Built.TempFolder()).Item("App");
            // Setting Value writes the package under the item's Path. The name "sub\\b.txt" comes
            // back with Path.DirectorySeparatorChar, as SavedPackageLoadsBack asserts.
            item.Value = new ApplicationPackageResult_Success_DownloadRequired
            {
                Files = new[]
                {
                    new FileContainer { FileName = "App.exe", FileData = new byte[] { 1, 2 } },
                    new FileContainer { FileName = "sub\\b.txt", FileData = new byte[] { 3 } },
                },
                MainModule = "App.exe",
                Version = "2.0.0.0",
                WelcomeMessage = "Hello",
                Cacheable = true,
            };
            return item;
        }

        static void Age(PackageCacheItem Item)
        {
            var then = DateTime.Now.AddDays(-PackageCache.MAX_CACHE_AGE - 1);
            // Mono reads a folder's creation time from its write and change times.
            Directory.SetCreationTime(Item.Path, then);
            // Ages the folder by one day more than MAX_CACHE_AGE.
            Directory.SetLastWriteTime(Item.Path, then);
        }

        [Fact]
        public void SavedPackageLoadsBack()
        {
            var package = SavedItem().Value;
            var files = package.Files.OrderBy(x => x.FileName).ToArray();
            Assert.Equal(new[] { "App.exe", "sub" + Path.DirectorySeparatorChar + "b.txt" }, files.Select(x => x.FileName));
            Assert.Equal(new byte[] { 1, 2 }, files[0].FileData);
            Assert.Equal(new byte[] { 3 }, files[1].FileData);
            Assert.Equal("App.exe", package.MainModule);
            Assert.Equal("2.0.0.0", package.Version);
            Assert.Equal("Hello", package.WelcomeMessage);
        }

        [Fact]
        public void PackageThatMayNotBeCachedIsNotSaved()
        {
            var item = SavedItem();
            var package = item.Value;
            package.Cacheable = false;
            // Assigning a package marked not cacheable leaves nothing readable, so Value reads
            // back as null.
            item.Value = package;
            Assert.Null(item.Value);
        }

        [Fact]
        public void OldItemReadsEmptyAndIsRemoved()
        {
            var item = SavedItem();
            Age(item);
            Assert.Null(item.Value);
            Assert.False(Directory.Exists(item.Path));
        }

        [Fact]
        public void TouchRenewsAnOldItem()
        {
            var item = SavedItem();
            Age(item);
            // Touch on an aged item renews it, so it still reads back instead of expiring.
            item.Touch();
            Assert.Equal("2.0.0.0", item.Value.Version);
        }

        [Fact]
        public void LoadFilesListsFoldersAndFilesUnderRelativeNames()
        {
            var folder = Built.TempFolder();
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
            File.WriteAllText(Path.Combine(folder, "sub", "b.txt"), "b");

            // Folders are listed too, with null FileData ("sub" at index 1). Nested names use a
            // backslash ("sub\\b.txt") whatever the platform's separator.
            var files = PackageHelper.LoadFiles(folder);
            Assert.Equal(new[] { "a.txt", "sub", "sub\\b.txt" }, files.Select(x => x.FileName));
            Assert.Null(files[1].FileData);
            Assert.Equal(new byte[] { (byte)'b' }, files[2].FileData);
        }
    }
}
