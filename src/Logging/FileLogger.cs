/*
 * Writes each message as a timestamped line to a text file opened when the logger is created,
 * flushing after every write and closing the file on disposal or finalization.
 */
using System;
using System.IO;

namespace NorteTia.API.Logging
{
    public class FileLogger : Logger, IDisposable
    {
        private StreamWriter Writer { get; set; }

        public FileLogger()
        {
            // The file name stamps creation time to the millisecond, with a 12-hour hour field.
            Writer = new StreamWriter(@"c:\windows\temp\log-" + DateTime.Now.ToString("MMddyyyyhhmmssfff") + ".txt");
            Writer.AutoFlush = true;
        }

        public override void AppendToStream(object Message)
        {
            Writer.WriteLine(DateTime.Now.ToString() + " - " + Message);
        }

        public void Dispose()
        {
            if (Writer != null)
            {
                Writer.Close();
                Writer.Dispose();
            }
        }

        ~FileLogger()
        {
            Dispose();
        }
    }
}
