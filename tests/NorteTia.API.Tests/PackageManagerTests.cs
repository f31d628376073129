using System;
using System.IO;
using NorteTia.API.AppLoader3;
using Xunit;

namespace NorteTia.API.Tests
{
    public class PackageManagerTests
    {
        [Fact]
        public void ApplicationRunsItsMainModuleWithTheArguments()
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                using (var server = new StandInServer())
                    new PackageManager(server.Url, "CUSTOM:demo", "secret").GetApplication("SampleApp").Execute("x", "y");
                Assert.Contains("SampleApp Main: 2 argument(s): x y", output.ToString());
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        [Fact]
        public void ResourceSavesItsFilesInsideTheFolderOnly()
        {
            var folder = Built.TempFolder();
            using (var server = new StandInServer())
                new PackageManager(server.Url, "CUSTOM:demo", "secret").GetResource("SampleApp").Save(folder);
            Assert.True(File.Exists(Path.Combine(folder, "SampleApp.exe")));

            var package = new ApplicationPackageResult_Success_DownloadRequired
            {
                Files = new[]
                {
                    new FileContainer { FileName = "App.exe", FileData = new byte[] { 1 } },
                    new FileContainer { FileName = "../outside.txt", FileData = new byte[] { 2 } },
                },
                MainModule = "App.exe",
            };
            var inner = Path.Combine(folder, "inner");
            // The main module App.exe is saved as Renamed.exe instead of under its own name, and
            // "../outside.txt" must not land in the parent folder. No exception is expected for
            // it.
            PackageHelper.SaveFiles(inner, package, "Renamed.exe");
            Assert.Equal(new byte[] { 1 }, File.ReadAllBytes(Path.Combine(inner, "Renamed.exe")));
            Assert.False(File.Exists(Path.Combine(inner, "App.exe")));
            Assert.False(File.Exists(Path.Combine(folder, "outside.txt")));
        }
    }
}
