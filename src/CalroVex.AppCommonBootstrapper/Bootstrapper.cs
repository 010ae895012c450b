/*
 * Run builds one notification, one application and one history service; Init then publishes only
 * the notification service to MainAppNotify, so Init relies on Run having run first.
 */
using CalroVex.MercuryCommonApplicationService;
using CalroVex.MercuryCommonHistoryService;
using CalroVex.MercuryCommonNotificationService;

namespace CalroVex.AppCommonBootstrapper
{
    /// <summary>
    /// Starts the application's services: Run creates them, Init hands them on.
    /// </summary>
    public class Bootstrapper
    {
        public INotificationService NotificationService { get; private set; }

        public IApplicationService ApplicationService { get; private set; }

        public IHistoryService HistoryService { get; private set; }

        public virtual void Run()
        {
            NotificationService = new NotificationService();
            ApplicationService = new ApplicationService();
            HistoryService = new HistoryService();
        }

        public virtual void Init()
        {
            // Until this runs, MainAppNotify's methods have no service to forward to.
            MainAppNotify.NotificationService = NotificationService;
        }
    }
}
