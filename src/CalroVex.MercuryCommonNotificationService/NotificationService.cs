/*
 * Traces every notification as level, code, message and any exception text; only when showDialog
 * is set does it go on to a message box captioned with the level name.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using CalroVex.PublicInterfaces.Utils.Enums;

namespace CalroVex.MercuryCommonNotificationService
{
    /// <summary>
    /// Writes each notification to the trace and shows those that ask for it in a message box.
    /// </summary>
    public class NotificationService : INotificationService
    {
        public void Notify(NotificationLevel level, ushort code, string message, Exception exception, bool showDialog, bool waitForUser = false, bool showException = false, IWin32Window owner = null)
        {
            Trace.WriteLine($"{level} {code}: {message}{(exception == null ? "" : " " + exception)}");
            if (!showDialog)
                return;

            var text = showException && exception != null ? $"{message}\n{exception.Message}" : message;
            void Show() => MessageBox.Show(owner, text, level.ToString());
            // With waitForUser the caller blocks until the box is closed; otherwise a background
            // thread shows it, so the caller continues and the box can't keep the process alive.
            if (waitForUser)
                Show();
            else
                new Thread(Show) { IsBackground = true }.Start();
        }
    }
}
