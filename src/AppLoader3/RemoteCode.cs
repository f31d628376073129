using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace NorteTia.API.AppLoader3
{
    public class RemoteCode : RemoteResource
    {
        public RemoteCode(ApplicationPackageResult_Success_DownloadRequired _Package)
            : base(_Package)
        { }

        public Boolean IsLoaded { get; private set; }
        public List<Assembly> LoadedAssemblies { get; private set; }

        /// <summary>
        /// Loading happens once. Later calls return the same list, even when it is empty.
        /// LoadedAssemblies stays null until the first call.
        /// </summary>
        public List<Assembly> Load()
        {
            if (!this.IsLoaded)
            {
                var assemblies = new List<Assembly>();

                // Pairs each .dll or .exe, matched ignoring case, with a .pdb of the same path and
                // stem. For example, "bin\Lib.dll" pairs with "bin\lib.PDB".
                var BinaryFiles =
                    from x in this.Package.Files
                    where
                        x.FileName.ToLower().EndsWith(".dll")
                        || x.FileName.ToLower().EndsWith(".exe")
                    let PreName = x.FileName.Substring(0, x.FileName.Length - 4).ToLower()
                    let AssociatedDebugFiles = from xx in this.Package.Files where xx.FileName.ToLower() == PreName + ".pdb" select xx
                    select new
                    {
                        BinaryFile = x,
                        DebugFile = AssociatedDebugFiles.FirstOrDefault(),
                    };

                // An assembly that fails to load is left out, and the remaining ones are still
                // tried.
                foreach (var x in BinaryFiles.ToList())
                {
                    try
                    {
                        Assembly asm = null;

                        if (x.BinaryFile != null && x.DebugFile != null)
                        {
                            asm = Assembly.Load(x.BinaryFile.FileData, x.DebugFile.FileData);
                        }
                        else if (x.BinaryFile != null && x.DebugFile == null)
                        {
                            asm = Assembly.Load(x.BinaryFile.FileData);
                        }

                        if (asm != null)
                        {
                            assemblies.Add(asm);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                this.LoadedAssemblies = assemblies;
                this.IsLoaded = true;
            }

            return this.LoadedAssemblies;
        }
    }
}
