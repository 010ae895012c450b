// Example host: does the instrument application's part, once for each job of the library.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalroVex.AppCommonBootstrapper;
using CalroVex.AppCommonContainer;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.CommonComponents.ResultsHandler.Results;
using CalroVex.General;
using CalroVex.MercuryCommonInstrumentService;
using CalroVex.Utils;

namespace Example
{
    internal class ExampleBootstrapper : Bootstrapper
    {
        public override void Run()
        {
            // Main assigns the bootstrapper from a pool thread; this prints whether Run was
            // carried onto the thread that created MainApp.App.
            Console.WriteLine($"Bootstrapper.Run on the UI thread: {!MainApp.App.InvokeRequiredForUI}");
            base.Run();
        }
    }

    internal class ExampleInstrument : AppCommonInstrument, IAppViewFactory
    {
        public override IMercuryInstrument TheMercuryInstrument => null;

        public override InstrumentType InstrumentType => InstrumentType.Thermal;

        public override ResultsFile Results { get; set; } = new ResultsFile();

        public override IAppViewFactory AppViewFactory => this;

        /// <summary>
        /// Every view type yields history view settings, which is what the history document's
        /// single view holds.
        /// </summary>
        public IAppViewSettings CreateViewSettings(AppViewType viewType) => new AppHistoryViewSettings();

        public void RunOnce()
        {
            // Run state first, then results, so the console shows Idle -> Running before the
            // NewResults line.
            RaiseRunStateChangedEvent(RunState.Idle, RunState.Running);
            RaiseNewResultsEvent();
        }
    }

    /// <summary>
    /// A WinForms Panel that also satisfies IDockCntrl, so the tool window factory can return it
    /// and RunJobs can cast it back to Control.
    /// </summary>
    internal class DockPanel : Panel, IDockCntrl
    {
    }

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // NotificationService writes to Trace, so this listener puts the logger's messages on
            // the console.
            Trace.Listeners.Add(new ConsoleTraceListener());
            var form = new Form { Text = "AppCommonContainer example", Width = 640, Height = 400 };
            // Created on the UI thread before Application.Run, so bootstrapper assignments made
            // from other threads are run on this thread.
            MainApp.App = new MainApp();
            // Shown fires on the UI thread, and awaiting Task.Run resumes there through the
            // WinForms synchronization context, so RunJobs may touch the form's controls.
            form.Shown += async (s, e) =>
            {
                await Task.Run(() => BootstrapperSingleton.TheBootstrapper = new ExampleBootstrapper());
                RunJobs(form);
            };
            Application.Run(form);
        }

        private static void RunJobs(Form form)
        {
            var instrument = new ExampleInstrument();
            // These come from the started bootstrapper, which is why RunJobs waits until the
            // assignment has finished.
            Console.WriteLine($"Services: {instrument.TheNotificationService}, {instrument.TheApplicationService}, {instrument.TheHistoryService}");
            instrument.RunStateChanged += (s, e) => Console.WriteLine($"RunStateChanged: {e.OldState} -> {e.NewState}");
            instrument.NewResults += (s, e) => Console.WriteLine($"NewResults: {e.Results}, default view {e.DefaultViewType}");
            instrument.RunOnce();

            // The factory is handed the bootstrapper and must be set before CreateToolWindow,
            // which returns null for keys other than this one.
            instrument.ToolWindowProvider = b => new DockPanel { Dock = DockStyle.Right, Width = 220, BorderStyle = BorderStyle.FixedSingle, Controls = { new Label { Text = "History table properties", AutoSize = true } } };
            var window = (Control)instrument.CreateToolWindow("HistoryTableProperties");
            form.Controls.Add(window);
            Console.WriteLine($"Tool window HistoryTableProperties: {window}, docked {window.Dock}");

            Console.WriteLine("Unit overrides: " + string.Join(", ", instrument.GetUnitsPrefOverride().Select(o => $"{o.VariableName} in {o.Unit}")));

            var doc = new AppHistoryDoc(instrument);
            var undo = new ToolStripMenuItem("Undo") { Name = "Undo" };
            // CanUndo is false for the history document, so Undo ends up disabled.
            doc.TweakMenuItem(new MenuItemWrapper(undo));
            Console.WriteLine($"History document views: {string.Join(", ", doc.Views)}; Undo enabled: {undo.Enabled}");

            var settings = (AppHistoryViewSettings)doc.Views[0];
            var file = Path.Combine(Path.GetTempPath(), "HistoryViewSettings.bin");
            // Writes a seven-byte record whose header carries a byte count of zero.
            using (var writer = new BinaryWriter(File.Create(file)))
                settings.FastWrite(writer, null);
            using (var reader = new BinaryReader(File.OpenRead(file)))
                Console.WriteLine($"View settings written to {file} ({reader.BaseStream.Length} bytes), read back: {settings.FastRead(reader, null, null)}");

            var logger = new MercuryLogger();
            logger.Log("Log");
            logger.Debug("Debug");
            logger.DebugConfigOnlyDebug("DebugConfigOnlyDebug: not posted");
            logger.Info(1, "Info");
            logger.Warning(2, "Warning");
            // postPopUp true opens a message box on a background thread, so RunJobs returns
            // without waiting for it.
            logger.Error(3, "Error, also shown in a message box", true);
        }
    }
}
