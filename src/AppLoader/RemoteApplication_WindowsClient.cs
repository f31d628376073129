/*
 * Provides a WPF-hosted RemoteApplication that answers warning approvals either automatically or
 * by asking the user in a message box owned by ParentWindow. The IgnoreWarning flag can be changed
 * at any time and decides which path ApprovesWarning takes.
 */
using NorteTia.API.Logging;
using System;
using System.Windows;

namespace NorteTia.API.AppLoader
{
    public class RemoteApplication_WindowsClient
        : RemoteApplication
    {
        //=====================================================================
        // Members
        //---------------------------------------------------------------------
        //=====================================================================
        // Properties
        //---------------------------------------------------------------------
        public Window ParentWindow { get; private set; }
        //=====================================================================
        // Events
        //--------------------------------------------------------------------- 
        //=====================================================================
        // Constructors & Destructors
        //---------------------------------------------------------------------
        public RemoteApplication_WindowsClient(Logger _Log, Window _ParentWindow)
            : base(_Log)
        {
            this.ParentWindow = _ParentWindow;
        }
        //=====================================================================
        private bool ignoreWarning;
        /// <summary>
        /// When true, every warning is approved without a dialog. It defaults to false, so the
        /// dialog path is taken unless a caller opts in.
        /// </summary>
        public bool IgnoreWarning
        {
            get { return ignoreWarning; }
            set { ignoreWarning = value; }
        }
        //---------------------------------------------------------------------
        protected override bool ApprovesWarning(string Warning)
        {
            bool ret = false;

            if (IgnoreWarning)
            {
                ret = true;
            }
            else
            {
                // The dialog is wrapped so it runs on the window's UI thread. Only a Yes answer
                // sets ret, so No and Cancel both leave the warning unapproved.
                Action _action = new Action(delegate
                {
                    if( MessageBox.Show(ParentWindow, Warning, "Confirm", MessageBoxButton.YesNoCancel) == MessageBoxResult.Yes)
                    {
                        ret = true;
                    }
                });

                // Dispatcher.Invoke blocks until the dialog closes, so ret holds the user's answer
                // by the time it is returned. ParentWindow must be non-null on this path.
                ParentWindow.Dispatcher.Invoke(_action, null);
            }
            return ret;
        }
        //=====================================================================
    }
}
