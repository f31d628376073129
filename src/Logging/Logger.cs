/*
 * Provides the base logger. The Append overloads format a message, prefix it with four spaces per
 * indentation level and hand the text to AppendToStream. Subclasses override AppendToStream to
 * write somewhere, while the base AppendToStream and Clear do nothing. Indentation is shared state
 * on the logger, changed by Indent(int) or scoped with the Indenter returned by Indent(). That
 * Indenter raises the level by one and lowers it again when disposed.
 */
using System;
using System.Linq;

namespace NorteTia.API.Logging
{
    public class Logger
    {
        //=====================================================================
        // Members
        //---------------------------------------------------------------------
        private const int INDENTION_MULTIPLIER = 4;

        //=====================================================================
        // Properties
        //---------------------------------------------------------------------
        public int Indention { get; private set; }

        //=====================================================================
        // Events
        //--------------------------------------------------------------------- 
        //=====================================================================
        // Constructors & Destructors
        //---------------------------------------------------------------------
        public class Indenter : IDisposable
        {
            //=================================================================
            // Members
            //-----------------------------------------------------------------

            //=================================================================
            // Properties
            //-----------------------------------------------------------------
            public Logger Logger { get; private set; }

            //=================================================================
            // Events
            //----------------------------------------------------------------- 
            //=================================================================
            // Constructors & Destructors
            //-----------------------------------------------------------------
            public Indenter(Logger _Logger)
	        {
                this.Logger = _Logger;
                // The level rises as soon as the Indenter is constructed, so use it in a using
                // block. Each Dispose lowers the level by one, so disposing twice removes an extra
                // level.
                this.Logger.Indent(1);
	        }

            void IDisposable.Dispose()
            {
                this.Logger.Indent(-1);
            }

            //=================================================================
        }
        //=====================================================================
        
        public Indenter Indent()
        {
            return new Indenter(this);
        }

        public void Indent(int Count)
        {
            // Decreases are clamped at zero and increases are not capped. At level 1, Indent(-3)
            // gives 0, and a later Indent(1) gives 1, not -1.
            if (Count < 0)
                Indention = Math.Max(0, Indention + Count);
            else
                Indention += Count;
        }

        //=====================================================================
        public virtual void AppendToStream(object Message)
        {
            
        }
        //=====================================================================
        public void Append(object Message)
        {
            // Level 2 gives 8 spaces, so "Done" is passed on as "        Done".
            string _Indention = new string(' ', Indention * INDENTION_MULTIPLIER);
            AppendToStream(_Indention + Message);
        }
        //=====================================================================
        public void Append(Exception ex)
        {
            // ToString includes the exception type, message, inner exceptions and stack trace.
            this.Append(ex.ToString());
        }
        //=====================================================================
        public void Append()
        {
            Append("");
        }
        //=====================================================================
        public void Append(object Message, params object[] Values)
        {
            // Message is used as a string.Format pattern, so braces in it must match Values. A
            // null Message throws.
            this.Append(string.Format(Message.ToString(), Values));
        }
        //=====================================================================
        public virtual void Clear()
        {
 
        }
    }
}
