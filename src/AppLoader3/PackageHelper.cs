using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NorteTia.API.AppLoader3
{
    /// <summary>
    /// Writes package files to disk and reads them back. Any entry whose full path resolves outside
    /// the target folder is skipped without error.
    /// </summary>
    public static class PackageHelper
    {
        public static void SaveFiles(String _Path, ApplicationPackageResult_Success_DownloadRequired _Package)
        {
            SaveFiles(_Path, _Package, null);
        }

        /// <summary>
        /// After the files are written, the main module is renamed to _NewMainModule. The rename
        /// happens only when both paths stay inside _Path, the original file exists, and the two
        /// full paths differ ignoring case.
        /// </summary>
        public static void SaveFiles(String _Path, ApplicationPackageResult_Success_DownloadRequired _Package, String _NewMainModule)
        {
            SaveFiles(_Path, _Package.Files);
            if (!String.IsNullOrEmpty(_NewMainModule))
            {
                var originalMainModule = Path.Combine(_Path, _Package.MainModule);
                var newMainModule = Path.Combine(_Path, _NewMainModule);

                if (IsWithinFolder(_Path, originalMainModule) && IsWithinFolder(_Path, newMainModule) && File.Exists(originalMainModule)
                    && !String.Equals(Path.GetFullPath(originalMainModule), Path.GetFullPath(newMainModule), StringComparison.OrdinalIgnoreCase))
                {
                    // File.Move throws when the destination exists, so an older file under the new
                    // name is removed first.
                    if (File.Exists(newMainModule))
                        File.Delete(newMainModule);
                    File.Move(originalMainModule, newMainModule);
                }
            }
        }

        /// <summary>
        /// Entries with null FileData write no file and only ensure their parent directory exists.
        /// An entry such as "..\x" is dropped.
        /// </summary>
        public static void SaveFiles(String _Path, FileContainer[] _Files)
        {
            foreach (var file in _Files)
            {
                var filePath = Path.Combine(_Path, file.FileName);
                if (!IsWithinFolder(_Path, filePath))
                    continue;
                var fileDir = Path.GetDirectoryName(filePath);

                if (!Directory.Exists(fileDir))
                    Directory.CreateDirectory(fileDir);

                if (file.FileData != null)
                    File.WriteAllBytes(filePath, file.FileData);
            }
        }

        /// <summary>
        /// The trailing separator keeps "C:\app" from matching "C:\app2\x". An empty base means the
        /// current directory. A target equal to the base folder itself yields false.
        /// </summary>
        private static Boolean IsWithinFolder(String _Base, String _Target)
        {
            var basePath = Path.GetFullPath(String.IsNullOrEmpty(_Base) ? "." : _Base)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var target = Path.GetFullPath(_Target);
            return target.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        public static List<FileContainer> LoadFiles(String _AbsolutePath)
        {
            return LoadFiles(_AbsolutePath, "");
        }

        /// <summary>
        /// Recurses through the tree and lists each level's files before its subfolders. Each
        /// folder is added as an entry with null FileData, ahead of its contents. Names are joined
        /// with a backslash, e.g. "sub\lib.dll".
        /// </summary>
        public static List<FileContainer> LoadFiles(String _AbsolutePath, String _RelativePrefix)
        {
            var files = new List<FileContainer>();

            foreach (var absFile in Directory.GetFiles(_AbsolutePath))
            {
                var relFile = _RelativePrefix + Path.GetFileName(absFile);
                var contents = File.ReadAllBytes(absFile);
                files.Add(new FileContainer
                {
                    FileName = relFile,
                    FileData = contents,
                });
            }

            foreach (var absFolder in Directory.GetDirectories(_AbsolutePath))
            {
                var directory = _RelativePrefix + Path.GetFileName(absFolder);
                files.Add(new FileContainer
                {
                    FileName = directory,
                    FileData = null,
                });
                files.AddRange(LoadFiles(absFolder, directory + "\\"));
            }

            return files;
        }

        /// <summary>
        /// Disk layout: "bin" holds the package files and "info" holds MainModule.txt, Version.txt
        /// and WelcomeMessage.txt.
        /// </summary>
        public static void SavePackage(ApplicationPackageResult_Success_DownloadRequired Package, String Path)
        {
            var binPath = System.IO.Path.Combine(Path, "bin");
            var infoPath = System.IO.Path.Combine(Path, "info");

            System.IO.Directory.CreateDirectory(binPath);
            System.IO.Directory.CreateDirectory(infoPath);

            SaveFiles(binPath, Package.Files);
            System.IO.File.WriteAllText(System.IO.Path.Combine(infoPath, "MainModule.txt"), Package.MainModule);
            System.IO.File.WriteAllText(System.IO.Path.Combine(infoPath, "Version.txt"), Package.Version);
            System.IO.File.WriteAllText(System.IO.Path.Combine(infoPath, "WelcomeMessage.txt"), Package.WelcomeMessage);
        }

        public static ApplicationPackageResult_Success_DownloadRequired LoadPackage(String Path)
        {
            var result = new ApplicationPackageResult_Success_DownloadRequired();
            var files = new List<FileContainer>();

            var binPath = System.IO.Path.Combine(Path, "bin");
            var infoPath = System.IO.Path.Combine(Path, "info");

            // Only files are collected, so folder entries are not restored.
            foreach (var file in Directory.GetFiles(binPath, "*", SearchOption.AllDirectories))
            {
                var container = new FileContainer();
                // The +1 skips the separator after "bin", leaving a path relative to it.
                container.FileName = file.Substring(binPath.Length + 1);
                container.FileData = File.ReadAllBytes(file);
                files.Add(container);
            }
            result.Files = files.ToArray();
            result.MainModule = File.ReadAllText(System.IO.Path.Combine(infoPath, "MainModule.txt"));
            result.Version = File.ReadAllText(System.IO.Path.Combine(infoPath, "Version.txt"));
            result.WelcomeMessage = File.ReadAllText(System.IO.Path.Combine(infoPath, "WelcomeMessage.txt"));

            return result;
        }
    }
}
