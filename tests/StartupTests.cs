/*
 * Tests how BootstrapperSingleton starts a bootstrapper: the first assignment runs Run and then
 * Init, later assignments are ignored, and a failing Run reaches the assigner as a plain Exception
 * whose message names the cause while Init is skipped. Assignments from a thread other than
 * MainApp.App's are carried onto that thread. The holder and MainApp.App are process-wide statics,
 * so parallel test runs are disabled and each test calls Reset first. The logger test checks the
 * trace line each level produces and that a pop-up opens without blocking.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalroVex.AppCommonBootstrapper;
using CalroVex.AppCommonContainer;
using CalroVex.MercuryCommonApplicationService;
using CalroVex.MercuryCommonHistoryService;
using CalroVex.MercuryCommonNotificationService;
using CalroVex.Utils;
using Prism.Modularity;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalroVex.AppCommonContainer.Tests
{
    public class StartupTests
    {
        /// <summary>
        /// The holder keeps one bootstrapper a process: each test starts with none, on a new MainApp.
        /// </summary>
        internal static void Reset(MainApp app = null)
        {
            // The holder ignores assignments after the first, so its private static field is
            // cleared by reflection.
            typeof(BootstrapperSingleton).GetField("_theBootstrapper", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // A MainApp created here belongs to the calling thread; the cross-thread test passes
            // one made on its own UI thread.
            MainApp.App = app ?? new MainApp();
        }

        private class RecordingBootstrapper : Bootstrapper
        {
            /// <summary>
            /// When set, Run throws it before creating any service.
            /// </summary>
            public Exception RunFailure;
            /// <summary>
            /// The threads Run and Init ran on, showing where the holder invoked them.
            /// </summary>
            public Thread RunThread, InitThread;

            public override void Run()
            {
                RunThread = Thread.CurrentThread;
                if (RunFailure != null)
                    throw RunFailure;
                base.Run();
            }

            public override void Init()
            {
                InitThread = Thread.CurrentThread;
                base.Init();
            }
        }

        [Fact]
        public void FirstBootstrapperIsStartedOnTheCallersThread_LaterOnesAreIgnored_InstrumentSeesItsServices()
        {
            Reset();
            var first = new RecordingBootstrapper();
            BootstrapperSingleton.TheBootstrapper = first;
            BootstrapperSingleton.TheBootstrapper = new RecordingBootstrapper();

            Assert.Same(first, BootstrapperSingleton.TheBootstrapper);
            // MainApp.App was created on this thread, so the holder runs both calls on the
            // assigning thread.
            Assert.Same(Thread.CurrentThread, first.RunThread);
            Assert.Same(Thread.CurrentThread, first.InitThread);
            // Init ran after Run and handed Run's notification service to MainAppNotify.
            Assert.Same(first.NotificationService, MainAppNotify.NotificationService);
            var instrument = new TestInstrument();
            Assert.Same(first, instrument.Bootstrapper);
            Assert.IsType<NotificationService>(instrument.TheNotificationService);
            Assert.IsType<ApplicationService>(instrument.TheApplicationService);
            Assert.IsType<HistoryService>(instrument.TheHistoryService);
            Assert.Same(first.NotificationService, instrument.TheNotificationService);
        }

        [Fact]
        public void BootstrapperAssignedFromAnotherThreadRunsOnTheUIThread_AndItsFailureReachesTheCaller()
        {
            MainApp app = null;
            var ready = new ManualResetEventSlim();
            // A separate thread owns MainApp and pumps messages, so calls from the test thread
            // must be marshaled onto it.
            var ui = new Thread(() =>
            {
                app = new MainApp();
                ready.Set();
                Application.Run();
            });
            ui.Start();
            // MainApp must exist before Reset uses it; Application.Run then serves the marshaled
            // calls.
            ready.Wait();
            try
            {
                Reset(app);
                var started = new RecordingBootstrapper();
                BootstrapperSingleton.TheBootstrapper = started;
                Assert.Same(ui, started.RunThread);
                Assert.Same(ui, started.InitThread);

                Reset(app);
                var failing = new RecordingBootstrapper { RunFailure = new ModuleTypeLoaderNotFoundException("Results", "no loader") };
                // A missing module yields a message naming the module instead of the exception's
                // own text.
                var e = Assert.Throws<Exception>(() => BootstrapperSingleton.TheBootstrapper = failing);
                Assert.Equal("Prism ModuleTypeLoaderNotFoundException: Module = Results", e.Message);

                Reset(app);
                var cause = new InvalidOperationException("no shell");
                e = Assert.Throws<Exception>(() => BootstrapperSingleton.TheBootstrapper = new RecordingBootstrapper { RunFailure = cause });
                // Without an inner exception the failure itself is named by type and message, and
                // kept as InnerException.
                Assert.StartsWith("Prism Bootstrapper.Run() Failed: System.InvalidOperationException: no shell", e.Message);
                Assert.Same(cause, e.InnerException);
            }
            finally
            {
                // Ends the message loop from within the UI thread, even after a failed assertion,
                // so the thread exits.
                app.InvokeForUI(new MethodInvoker(Application.ExitThread));
            }
        }

        [Fact]
        public void FailedRunReachesTheCallerAsTheHoldersException_AndInitIsSkipped()
        {
            Reset();
            var missingModule = new RecordingBootstrapper { RunFailure = new ModuleTypeLoaderNotFoundException("Results", "no loader") };
            var e = Assert.Throws<Exception>(() => BootstrapperSingleton.TheBootstrapper = missingModule);
            Assert.Equal("Prism ModuleTypeLoaderNotFoundException: Module = Results", e.Message);
            Assert.Null(missingModule.InitThread);

            Reset();
            var failing = new RecordingBootstrapper { RunFailure = new InvalidOperationException("outer", new ArgumentException("cause")) };
            e = Assert.Throws<Exception>(() => BootstrapperSingleton.TheBootstrapper = failing);
            // The message names the wrapped ArgumentException, not the outer
            // InvalidOperationException.
            Assert.Equal("Prism Bootstrapper.Run() Failed: System.ArgumentException: cause", e.Message);
            Assert.Null(failing.InitThread);

            Reset();
            var cause = new InvalidOperationException("no shell");
            e = Assert.Throws<Exception>(() => BootstrapperSingleton.TheBootstrapper = new RecordingBootstrapper { RunFailure = cause });
            Assert.StartsWith("Prism Bootstrapper.Run() Failed: System.InvalidOperationException: no shell", e.Message);
            Assert.Same(cause, e.InnerException);
        }

        [Fact]
        public void LoggerPostsEachLevelToTheStartedNotificationService_AndPopUpShowsABoxWithoutWaiting()
        {
            Reset();
            // The logger's posts need a started bootstrapper's notification service.
            BootstrapperSingleton.TheBootstrapper = new Bootstrapper();
            var trace = new StringWriter();
            var listener = new TextWriterTraceListener(trace);
            // Captures the single trace line NotificationService writes for each notification.
            Trace.Listeners.Add(listener);
            try
            {
                var logger = new MercuryLogger();
                logger.Log("log");
                logger.Debug("debug");
                logger.DebugConfigOnlyDebug("dropped");
                logger.Info(7, "info");
                logger.Warning(8, "warning", false, new Exception("boom"));
                logger.Error(9, "error", true);
            }
            finally
            {
                // Removed even on failure, so later tests don't write into this writer.
                Trace.Listeners.Remove(listener);
            }

            // Log and Debug come out at Debug level with code 0, DebugConfigOnlyDebug writes
            // nothing, and the exception's text follows the message.
            Assert.Equal(new[] { "Debug 0: log", "Debug 0: debug", "Information 7: info", "Warning 8: warning System.Exception: boom", "Error 9: error" },
                trace.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            Form box = null;
            // The box appears on a background thread, so poll up to 50 times, 100 ms apart, about
            // five seconds in all, for a form captioned Error.
            for (var i = 0; i < 50 && box == null; i++, Thread.Sleep(100))
                box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Error");
            Assert.NotNull(box);
            // Closed through Invoke, since the box belongs to the background thread that shows it.
            box.Invoke(new MethodInvoker(box.Close));
        }
    }
}
