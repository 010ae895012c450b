/*
 * Posts a notification at a level with a code; showDialog, waitForUser, showException and owner
 * decide whether and how a message box appears.
 */
using System;
using System.Windows.Forms;
using CalroVex.PublicInterfaces.Utils.Enums;

namespace CalroVex.MercuryCommonNotificationService
{
    public interface INotificationService
    {
        void Notify(NotificationLevel level, ushort code, string message, Exception exception, bool showDialog, bool waitForUser = false, bool showException = false, IWin32Window owner = null);
    }
}
