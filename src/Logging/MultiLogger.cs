/*
 * Fans each log message and each Clear out to a list of child loggers, in list order, so one
 * logger object can write to several outputs.
 */
using System.Collections.Generic;

namespace NorteTia.API.Logging
{
    public class MultiLogger
        : Logger
    {
        //=====================================================================
        // Members
        //---------------------------------------------------------------------
        //=====================================================================
        // Properties
        //---------------------------------------------------------------------
        public List<Logger> Loggers { get; private set; }
        //=====================================================================
        // Events
        //--------------------------------------------------------------------- 
        //=====================================================================
        // Constructors & Destructors
        //---------------------------------------------------------------------
        public MultiLogger(params Logger[] _Loggers)
	    {
            // The list is exposed, so loggers can be added after construction. A logger passed
            // twice receives every message twice.
            Loggers = new List<Logger>();
            Loggers.AddRange(_Loggers);
	    }
        //=====================================================================
        public override void AppendToStream(object Message)
        {
            // Calls each child's AppendToStream, not Append. Only this logger's indentation is
            // applied, and the children's own indent levels are ignored.
            Loggers.ForEach(x => x.AppendToStream(Message));
        }
        //=====================================================================
        public override void Clear()
        {
            Loggers.ForEach(x => x.Clear());
        }
        //=====================================================================
    }
}
