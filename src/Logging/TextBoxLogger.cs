using System;
using System.Windows.Controls;
using System.Windows;

namespace NorteTia.API.Logging
{
    public class TextBoxLogger : Logger
    {
        public TextBox TextBox { get; private set; }

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="_TextBox"></param>
        public TextBoxLogger(TextBox _TextBox)
            : base()
        {
            this.TextBox = _TextBox;
        }

        public override void AppendToStream(object Message)
        {
            // This works, but may get complex in heavy-use scenarios
            Action write = delegate()
            {
                // Runs on the UI thread through BeginInvoke, so callers on other threads never
                // touch the TextBox directly and do not wait for the write.
                this.TextBox.AppendText(Message + Environment.NewLine);
                this.TextBox.ScrollToEnd();
                // A synchronous Render-priority no-op makes WPF draw the new text before this
                // delegate returns, so the log shows up live.
                this.TextBox.Dispatcher.Invoke(TextBoxLogger.EmptyDelegate, System.Windows.Threading.DispatcherPriority.Render);
            };

            TextBox.Dispatcher.BeginInvoke(write);
        }

        public override void Clear()
        {
            // This works, but may get complex in heavy-use scenarios
            Action clear = delegate()
            {
                TextBox.Text = string.Empty;
            };

            // Unlike AppendToStream this waits, so the box is empty before the caller logs
            // anything new.
            TextBox.Dispatcher.Invoke(clear);
        }
        
        /// <summary>
        /// Stupid hack to force the logger to display in real-time instead of the end of the startup process.
        /// </summary>
        private static Action EmptyDelegate = delegate() { };
    }
}
