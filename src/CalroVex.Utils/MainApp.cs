using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace CalroVex.Utils
{
    /// <summary>
    /// The application's UI thread: created on it, it runs calls from other threads there.
    /// </summary>
    public class MainApp
    {
        public static MainApp App { get; set; }

        private readonly Control _uiControl = new Control();

        public MainApp()
        {
            // The handle ties the control to the thread that creates it.
            _ = _uiControl.Handle;
        }

        public bool InvokeRequiredForUI => _uiControl.InvokeRequired;

        /// <summary>
        /// Runs the method on the UI thread and waits for it; its exception reaches the caller as thrown.
        /// </summary>
        public void InvokeForUI(Delegate method)
        {
            try
            {
                _uiControl.Invoke(method);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
