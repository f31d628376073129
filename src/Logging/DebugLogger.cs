/*
 * Sends log messages to the debugger output, each prefixed with the current process's private
 * memory size in bytes. Memory growth can then be followed next to the log text.
 */
namespace NorteTia.API.Logging
{
    public class DebugLogger
        : Logger
    {
        //=====================================================================
        // Members
        //---------------------------------------------------------------------
        private System.Diagnostics.Process CurrentProcess;
        //=====================================================================
        // Properties
        //---------------------------------------------------------------------
        //=====================================================================
        // Events
        //--------------------------------------------------------------------- 
        //=====================================================================
        // Constructors & Destructors
        //---------------------------------------------------------------------
        public DebugLogger()
        {
            // The Process object is fetched once and reused for every message.
            CurrentProcess = System.Diagnostics.Process.GetCurrentProcess();
        }
        //=====================================================================

        //=====================================================================
        public override void AppendToStream(object Message)
        {
            // Debug.WriteLine is conditional on the DEBUG symbol, so builds without it drop these
            // messages.
            System.Diagnostics.Debug.WriteLine(ExtraData() + Message);
        }

        //=====================================================================
        protected virtual string ExtraData()
        {
            // Refresh discards the values Process cached on its last read; without it, every line
            // would repeat the first memory figure. Example output is "52428800: Update Thread
            // Exited!".
            CurrentProcess.Refresh();
            return CurrentProcess.PrivateMemorySize64 + ": ";
        }
    }
}
