using System;

namespace NorteTia.API.AppLoader3
{
    public class RemoteApplication : RemoteResource
    {
        public void ExecuteAsync(params String[] args)
        {
            this.Execute(true, args);
        }

        /// <summary>
        /// The async path runs on a new STA thread and returns at once. Exceptions then surface on
        /// that thread, not to the caller.
        /// </summary>
        public void Execute(Boolean Async, params String[] args)
        {
            if (Async)
            {
                var threadStart = new System.Threading.ThreadStart(() => this.Execute(args));
                var thread = new System.Threading.Thread(threadStart);
                thread.SetApartmentState(System.Threading.ApartmentState.STA);
                thread.Start();
            }
            else
            {
                this.Execute(args);
            }
        }

        /// <summary>
        /// Each run extracts into a new temp folder named by a GUID in "N" form, so runs never
        /// share files. The assembly runs in the current AppDomain, and the call blocks until it
        /// returns.
        /// </summary>
        public void Execute(params String[] args)
        {
            var folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            this.Save(folder);
            AppDomain.CurrentDomain.ExecuteAssembly(System.IO.Path.Combine(folder, this.Package.MainModule), args);
        }

        public RemoteApplication(ApplicationPackageResult_Success_DownloadRequired _Package)
            : base(_Package)
        { }
    }
}
