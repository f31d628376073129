/*
 * Tests of the Logger base class through RecordingLogger, which keeps each finished line instead
 * of writing it out. They check the four-space indent per level, formatting with values,
 * MultiLogger passing messages and Clear on to every logger it wraps, and the debugger wait's
 * countdown line.
 */
using System.Collections.Generic;
using NorteTia.API.Logging;
using NorteTia.API.StartupEnvironment;
using Xunit;

namespace NorteTia.API.Tests
{
    /// <summary>
    /// Overrides only the output and Clear, so the indenting and formatting under test are still
    /// Logger's own.
    /// </summary>
    class RecordingLogger : Logger
    {
        public List<string> Lines = new List<string>();
        public int Clears;

        public override void AppendToStream(object Message)
        {
            Lines.Add(Message.ToString());
        }

        public override void Clear()
        {
            Clears++;
        }
    }

    public class LoggingTests
    {
        [Fact]
        public void IndenterIndentsAndGoesBackNeverBelowZero()
        {
            var log = new RecordingLogger();
            // Indent returns a disposable that takes the level back down by one when disposed;
            // each level adds four spaces.
            using (log.Indent())
            {
                log.Append("one");
                using (log.Indent())
                    log.Append("two");
            }
            log.Append("none");
            // At level zero, going down three more levels leaves the indent at zero rather than
            // negative.
            log.Indent(-3);
            log.Append("still none");
            Assert.Equal(new[] { "    one", "        two", "none", "still none" }, log.Lines);
        }

        [Fact]
        public void AppendWithValuesFormats()
        {
            var log = new RecordingLogger();
            log.Append("{0} of {1}", 1, "two");
            Assert.Equal(new[] { "1 of two" }, log.Lines);
        }

        [Fact]
        public void MultiLoggerPassesMessagesAndClearToEachLogger()
        {
            var first = new RecordingLogger();
            var second = new RecordingLogger();
            var multi = new MultiLogger(first, second);
            using (multi.Indent())
                multi.Append("message");
            multi.Clear();
            foreach (var log in new[] { first, second })
            {
                Assert.Equal(new[] { "    message" }, log.Lines);
                Assert.Equal(1, log.Clears);
            }
        }

        [Fact]
        public void WaitForDebuggerLogsItsCountdown()
        {
            var log = new RecordingLogger();
            // A wait of zero seconds logs nothing; one second logs one countdown line.
            Debugging.WaitForDebugger(0, log);
            Assert.Empty(log.Lines);
            Debugging.WaitForDebugger(1, log);
            Assert.Equal(new[] { "Waiting for a debugger to attach.  1 Seconds Remaining." }, log.Lines);
        }
    }
}
