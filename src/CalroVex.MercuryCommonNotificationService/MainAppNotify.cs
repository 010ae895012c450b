/*
 * Forwards to whatever service is set: NotifyNoDialog passes showDialog false and leaves the box
 * options at their defaults, while NotifyDialog passes true with the caller's options.
 */
using System;
using System.Windows.Forms;
using CalroVex.PublicInterfaces.Utils.Enums;

namespace CalroVex.MercuryCommonNotificationService
{
    /// <summary>
    /// Posts notifications to the service that the bootstrapper's Init hands in.
    /// </summary>
    public static class MainAppNotify
    {
        /// <summary>
        /// Must be set before either method is called; Bootstrapper.Init sets it.
        /// </summary>
        public static INotificationService NotificationService { get; set; }

        public static void NotifyNoDialog(NotificationLevel level, ushort code, string message, Exception exception)
        {
            NotificationService.Notify(level, code, message, exception, false);
        }

        public static void NotifyDialog(NotificationLevel level, ushort code, string message, Exception exception, bool waitForUser, bool showException, IWin32Window owner)
        {
            NotificationService.Notify(level, code, message, exception, true, waitForUser, showException, owner);
        }
    }
}
