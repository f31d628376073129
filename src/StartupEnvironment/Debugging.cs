/*
 * Pauses early startup code, for a fixed time or until a debugger attaches, checking about once
 * per second and optionally logging the countdown.
 */
using System.Diagnostics;
using System.Threading;
using NorteTia.API.Logging;

namespace NorteTia.API.StartupEnvironment
{
    /// <summary>
    /// Debugging routines that 
    /// are sometimes useful in 
    /// the early stages of
    /// code execution.
    /// </summary>
    public static class Debugging
    {


      



        public static void Sleep(int TimeInMs)
        {
            // Nothing ever signals this event, so WaitOne always runs to the full timeout; -1
            // blocks forever.
            using (var auto_reset_event = new AutoResetEvent(false))
            {
                auto_reset_event.WaitOne(TimeInMs);
            }

        }
        public static void Sleep()
        {
            Sleep(1000);
        }

     
        public static void WaitForDebugger(int seconds)
        {
            WaitForDebugger(seconds, null);
        }


        public static void WaitForDebugger(int seconds, Logger Logger  )
        {
            // Once a debugger attaches, the remaining passes skip the sleep and return at once;
            // zero or negative seconds means no wait.
            for (int i = seconds; i > 0; i--)
            {
                if (!System.Diagnostics.Debugger.IsAttached)
                {
                    if (Logger != null)
                        Logger.Append("Waiting for a debugger to attach.  {0} Seconds Remaining.", i );

                    Sleep();
                }
            }

        }
    }
}
