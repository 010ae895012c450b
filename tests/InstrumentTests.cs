/*
 * Tests what AppCommonInstrument gives a subclass: its results and run state events, tool window
 * creation through ToolWindowProvider, and unit overrides. TestInstrument overrides the
 * instrument's members and adds RaiseBoth to call both raise methods. The tool window test resets
 * the bootstrapper holder and starts a plain Bootstrapper first, since the factory is handed the
 * started one.
 */
using System.Collections.Generic;
using System.Linq;
using CalroVex.AppCommonBootstrapper;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.CommonComponents.ResultsHandler.Results;
using CalroVex.General;
using CalroVex.MercuryCommonInstrumentService;
using CalroVex.MercuryCommonResultsService;
using CalroVex.Utils;
using Xunit;

namespace CalroVex.AppCommonContainer.Tests
{
    internal class TestInstrument : AppCommonInstrument, IAppViewFactory
    {
        public override IMercuryInstrument TheMercuryInstrument => null;

        public override InstrumentType InstrumentType => InstrumentType.Thermal;

        public override ResultsFile Results { get; set; }

        public override IAppViewFactory AppViewFactory => this;

        public IAppViewSettings CreateViewSettings(AppViewType viewType) => new AppHistoryViewSettings();

        /// <summary>
        /// Results first, then run state; the test checks only each event's contents, not their
        /// order.
        /// </summary>
        public void RaiseBoth()
        {
            RaiseNewResultsEvent();
            RaiseRunStateChangedEvent(RunState.Idle, RunState.Running);
        }
    }

    public class InstrumentTests
    {
        private class Panel : IDockCntrl
        {
        }

        [Fact]
        public void EventsCarryTheResultsAndTheRunStates()
        {
            var instrument = new TestInstrument { Results = new ResultsFile() };
            NewResultsEventArgs results = null;
            RunStateEventArgs runState = null;
            instrument.NewResults += (s, e) => results = e;
            instrument.RunStateChanged += (s, e) => runState = e;

            instrument.RaiseBoth();

            Assert.Same(instrument.Results, results.Results);
            Assert.Equal(ResultsDocDefaultViewType.TableView, results.DefaultViewType);
            Assert.Equal(RunState.Idle, runState.OldState);
            Assert.Equal(RunState.Running, runState.NewState);
        }

        [Fact]
        public void HistoryPropertiesWindowIsMadeOnceWithTheStartedBootstrapper_OtherKeysGetNone()
        {
            StartupTests.Reset();
            BootstrapperSingleton.TheBootstrapper = new Bootstrapper();
            var handedIn = new List<Bootstrapper>();
            // Returns a new Panel on each call and records the bootstrapper it is given, so the
            // sameness checks below prove the window is cached.
            var instrument = new TestInstrument { ToolWindowProvider = b => { handedIn.Add(b); return new Panel(); } };

            Assert.True(instrument.HandlesToolWindow("HistoryTableProperties"));
            // Keys are compared case-sensitively.
            Assert.False(instrument.HandlesToolWindow("historytableproperties"));
            var window = instrument.CreateToolWindow("HistoryTableProperties");
            Assert.NotNull(window);
            Assert.Same(window, instrument.CreateToolWindow("HistoryTableProperties"));
            // An unhandled key returns null without calling the factory.
            Assert.Null(instrument.CreateToolWindow("Other"));
            // One call in all, with the bootstrapper assigned above.
            Assert.Equal(new[] { BootstrapperSingleton.TheBootstrapper }, handedIn);
            // Restoring is allowed even for a key the instrument doesn't handle.
            Assert.True(instrument.ShouldRestoreToolWindow("Other"));
            Assert.True(instrument.CanCloseToolWindow(window));
        }

        [Fact]
        public void UnitOverridesComeFromTheEmbeddedList()
        {
            var overrides = new TestInstrument().GetUnitsPrefOverride();

            // Two overrides in list order, Temperature before Time.
            Assert.Equal(new[] { "Temperature °C", "Time min" }, overrides.Select(o => $"{o.VariableName} {o.Unit}"));
        }
    }
}
