/*
 * Adapts instrument logging calls to the application notifier. Every level is routed through one
 * helper that chooses between a dialog notification and a silent one. Log and Debug report at
 * Debug level with the generic no-code value, while Info, Warning and Error pass the caller's code
 * through. DebugConfigOnlyDebug drops its input.
 */
using System;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryCommonDebug;
using CalroVex.MercuryCommonNotificationService;
using CalroVex.PublicInterfaces.Utils.Enums;
using CalroVex.Utils;

namespace CalroVex.AppCommonContainer
{
    public class MercuryLogger : IMercuryInstrumentLogDelegate
    {
        public void Log(string s, Exception exception = null)
        {
            // Log has no popup option, so it always goes out without a dialog.
            LogMessage(NotificationLevel.Debug, (int)NotifyCodes.OtherNoCode, s, false, exception);
        }

        public void Debug(string message, bool postPopUp = false, Exception exception = null)
        {
            LogMessage(NotificationLevel.Debug, (int)NotifyCodes.OtherNoCode, message, postPopUp, exception);
        }

        /// <summary>
        /// The body is empty, so the message and exception are discarded whatever postPopUp says.
        /// </summary>
        public void DebugConfigOnlyDebug(string message, bool postPopUp = false, Exception exception = null)
        {
        }

        public void Info(ushort code, string message, bool postPopUp = false, Exception exception = null)
        {
            LogMessage(NotificationLevel.Information, code, message, postPopUp, exception);
        }

        public void Warning(ushort code, string message, bool postPopUp = false, Exception exception = null)
        {
            LogMessage(NotificationLevel.Warning, code, message, postPopUp, exception);
        }

        public void Error(ushort code, string message, bool postPopUp = false, Exception exception = null)
        {
            LogMessage(NotificationLevel.Error, code, message, postPopUp, exception);
        }

        /// <summary>
        /// postPopUp selects a dialog notification. Otherwise the same level, code, message and
        /// exception are sent without one.
        /// </summary>
        private void LogMessage(NotificationLevel level, ushort code, string message, bool postPopUp = false, Exception exception = null)
        {
            // also sends to debug service
            if (postPopUp)
            {
                MainAppNotify.NotifyDialog(level, code, message, exception, false, false, null);
            }
            else
            {
                MainAppNotify.NotifyNoDialog(level, code, message, exception);
            }
        }
    }
}
