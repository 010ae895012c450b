/*
 * Gives every instrument a shared base. It forwards results and run-state changes to listeners as
 * events, and reads the notification, application and history services from the process-wide
 * bootstrapper on every access. It serves a single "HistoryTableProperties" tool window, built
 * once through a supplied delegate and then cached. It also supplies unit preference overrides
 * read from an XML resource embedded in this assembly.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CalroVex.AppCommonBootstrapper;
using CalroVex.CommonComponents.General.InitFileWrapper;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.CommonComponents.ResultsHandler.Results;
using CalroVex.General;
using CalroVex.MercuryCommonApplicationService;
using CalroVex.MercuryCommonDebug;
using CalroVex.MercuryCommonHistoryService;
using CalroVex.MercuryCommonInstrumentService;
using CalroVex.MercuryCommonNotificationService;
using CalroVex.MercuryCommonResultsService;
using CalroVex.Utils;
using CalroVex.PrismUtility;
using CalroVex.InstrumentSupport;
using CalroVex.CommonComponents.Variables.Converters;

namespace CalroVex.AppCommonContainer
{
    /// <summary>
    /// Instrument is providing strong typed access to AppContainer.
    /// Note (ClassName)Base class can be changed to any other Base class if needed.
    /// </summary>
    public abstract class AppCommonInstrument : NotificationObject, IInstrument, IToolWindowProvider, ISupportUnitPrefOverrides
    {
        public abstract IMercuryInstrument TheMercuryInstrument { get; }

        #region Instrument Requirements

        #region Results Handling

        /// <summary>
        /// The event carries whatever Results returns at the moment of the call and asks that it be
        /// shown as a table by default.
        /// </summary>
        protected virtual void RaiseNewResultsEvent()
        {
            // With no subscribers the null-conditional skips the call, so raising is harmless
            // before anyone listens.
            NewResults?.Invoke(this,
                new NewResultsEventArgs(Results, ResultsDocDefaultViewType.TableView));
        }

        public event EventHandler<NewResultsEventArgs> NewResults;

        /// <summary>
        /// Listeners get both states, so they can react to the transition and not just the new
        /// value.
        /// </summary>
        protected virtual void RaiseRunStateChangedEvent(RunState oldState, RunState newState)
        {
            RunStateChanged?.Invoke(this, new RunStateEventArgs(oldState, newState));
        }

        public event EventHandler<RunStateEventArgs> RunStateChanged;

        #endregion Results Handling

        #region Bootstrapper

        /// <summary>
        /// This is read fresh from BootstrapperSingleton on every access, so it and the service
        /// properties below stay null until that singleton has been assigned. Reading a service
        /// before then throws NullReferenceException.
        /// </summary>
        public Bootstrapper Bootstrapper => BootstrapperSingleton.TheBootstrapper;

        #endregion Bootstrapper

        #region Services

        public INotificationService TheNotificationService => BootstrapperSingleton.TheBootstrapper.NotificationService;

        public IApplicationService TheApplicationService => BootstrapperSingleton.TheBootstrapper.ApplicationService;

        public IHistoryService TheHistoryService => BootstrapperSingleton.TheBootstrapper.HistoryService;

        #region UIHandler
        protected IUIHandler UIHandler { get; set; }
        #endregion UIHandler

        #endregion Services

        #endregion Instrument Requirements

        #region ToolWindows

        /// <summary>
        /// Gets or sets the tool window provider.
        /// </summary>
        /// <value>
        /// The tool window provider.
        /// </value>
        public CreateToolWindow ToolWindowProvider { get; set; }
        /// <summary>
        /// Cached tool window panel. It stays null until the first CreateToolWindow call for its
        /// key, and then lives as long as this instrument.
        /// </summary>
        private IDockCntrl HistoryTablePropertiesPanel { get; set; }

        /// <summary>
        /// Content for [tool] Windows provider (optional)
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>True if the tool window is handled here.</returns>
        public virtual bool HandlesToolWindow(string key)
        {
            // Exact, case-sensitive comparison. Any other spelling of the key is not handled here.
            return key == "HistoryTableProperties";
        }

        public virtual bool ShouldRestoreToolWindow(string key)
        {
            return true;
        }

        /// <summary>
        /// Returns null for any key other than "HistoryTableProperties". For that key, the first
        /// call invokes ToolWindowProvider with the bootstrapper, and every later call returns the
        /// same cached panel. If ToolWindowProvider was never set, that first call throws
        /// NullReferenceException.
        /// </summary>
        public virtual IDockCntrl CreateToolWindow(string key)
        {

            IDockCntrl window = null;

            switch (key)
            {
                case "HistoryTableProperties":
                    // Example: the first request builds the panel and stores it, and a second
                    // request skips this block and returns the stored instance. If the provider
                    // returned null, the next call would try to build it again.
                    if (HistoryTablePropertiesPanel == null)
                    {
                        HistoryTablePropertiesPanel = ToolWindowProvider(Bootstrapper);
                    }
                    window = HistoryTablePropertiesPanel;
                    break;
            }
            return (window);

        }
        public virtual bool CanCloseToolWindow(IDockCntrl control)
        {
            return true;
        }

        #endregion ToolWindows

        #region IInstrument Members

        #region IInstrument Members

        public virtual ResultsFile Results { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public virtual string InstrumentTypeName => throw new NotImplementedException();

        public virtual string Name => throw new NotImplementedException();

        public virtual string SerialNumber => throw new NotImplementedException();

        public virtual string ConnectionPoint => throw new NotImplementedException();

        public virtual bool CanCreateExperiments => throw new NotImplementedException();

        public virtual IAppViewFactory AppViewFactory => throw new NotImplementedException();
        #endregion IInstrument Members

        public virtual bool CanRun => throw new NotImplementedException();

        public virtual bool IsRunning => throw new NotImplementedException();

        public abstract InstrumentType InstrumentType { get; }

        public virtual bool IsOnline => throw new NotImplementedException();

        public virtual bool IsMaster => throw new NotImplementedException();

        public virtual UserLevels UserLevel { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public virtual RunState RunState { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public virtual bool IsBusy { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public virtual object GetUIRequest()
        {
            throw new NotImplementedException();
        }

        public virtual ResultsFile CreateExperiment()
        {
            throw new NotImplementedException();
        }

        public virtual void CloseConnection()
        {
            throw new NotImplementedException();
        }

        public virtual bool RunTest(IAppDoc runDoc)
        {
            throw new NotImplementedException();
        }

        public virtual bool StopTest(bool stopOnError = false)
        {
            throw new NotImplementedException();
        }

        public virtual bool SingleInstanceOnly => throw new NotImplementedException();


        #region ISupportUnitPrefOverrides

        /// <summary>
        /// Get Unit Preference Overrides
        /// </summary>
        /// <returns></returns>
        public virtual List<ConverterOverride> GetUnitsPrefOverride()
        {
            List<ConverterOverride> converters;
            // Manifest resource names are the default namespace followed by the file name.
            string resourceName = "CalroVex.AppCommonContainer.ConverterOverrideList.xml";
            // GetExecutingAssembly is the assembly this method is compiled into. A derived
            // instrument in another assembly still reads this resource unless it overrides the
            // method. The stream is disposed when the using block ends, so the list must be fully
            // parsed before the method returns.
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                converters = ConverterManager.Instance.GetConverterOderList(stream);
            }

            return converters;
        }
        #endregion ISupportUnitPrefOverrides

        #endregion IInstrument Members
    }

}
