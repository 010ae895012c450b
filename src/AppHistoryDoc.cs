/*
 * Provides the document behind the instrument's history table view. The constructor stores the
 * instrument and immediately adds one view, whose settings come from that instrument's view
 * factory. Load-progress subscriptions are discarded. Undo, redo, flushing, view removal and menu
 * commands all report that nothing is done. The undo/redo members and the parameterless Flush
 * still take the base class's key lock, so they wait for any thread holding it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.General;
using CalroVex.PublicInterfaces.Results.Enums;
using CalroVex.Utils;
using Point = System.Drawing.Point;

namespace CalroVex.AppCommonContainer
{
    /// <summary>
    /// Main view for MercuryCommon
    /// </summary>
    public class AppHistoryDoc : AppDocBase
    {
        #region Export Properties

        private readonly IInstrument _instrument;

        public IInstrument Instrument => _instrument;

        #endregion Export Properties

        /// <summary>
        /// The instrument must be stored before CreateDefaultViews runs, because that call reads
        /// AppViewFactory through Instrument. A null instrument makes the constructor throw there.
        /// CreateDefaultViews is sealed, so this constructor's call into it cannot reach a derived
        /// override.
        /// </summary>
        public AppHistoryDoc(IInstrument instrument)
        {
            _instrument = instrument;
            CreateDefaultViews();
            HideSingleTab = true;
        }

        public override int Type => (int)AppDocType.History;

        public override String Context => "History";

        /// <summary>
        /// Add and remove are empty, so handlers are dropped and never called.
        /// </summary>
        public sealed override event EventHandler<ProgressChangeEventArgs> LoadProgressChanged
        {
            add { }
            remove { }
        }

        protected override IAppViewFactory AppViewFactory => Instrument.AppViewFactory;

        // We need to persist the history view settings
        public sealed override void CreateDefaultViews()
        {
            // The doc gets exactly one view, a history table view.
            IAppViewSettings historyView = AppViewFactory.CreateViewSettings(AppViewType.History_TableView);
            AddView(historyView);
        }

        #region No Windows means no File and no printing to file base class support

        #region No Windows means no Undo and no Redo - base class support

        public override string UndoDescription
        {
            get
            {
                // The lock is taken even though the result is fixed, so this waits for any other
                // holder of key.
                lock (key)
                {
                    return (string.Empty);
                }
            }
        }

        public override string RedoDescription
        {
            get
            {
                lock (key)
                {
                    return (string.Empty);
                }
            }
        }

        /// <summary>
        /// The command is neither executed nor stored, and false is returned.
        /// </summary>
        public override bool Do(IUndoRedoCommand cmd)
        {
            lock (key)
            {
                return (false);
            }
        }

        public override bool Undo()
        {
            lock (key)
            {
                return (false);
            }
        }

        public override bool Redo()
        {
            lock (key)
            {
                return (false);
            }
        }

        public override bool CanUndo()
        {
            lock (key)
            {
                return (false);
            }
        }

        public override bool CanRedo()
        {
            lock (key)
            {
                return (false);
            }
        }

        #endregion

        /// <summary>
        /// The lock is taken and released at once. The only effect is to wait for a thread
        /// currently holding key. The overload below takes no lock.
        /// </summary>
        public override void Flush()
        {
            lock (key)
            {
            }
        }

        public override void Flush(List<object> toRemove)
        {
        }

        #endregion Flush

        #region We do not support removing views

        /// <summary>
        /// Each removal check returns false, so the single history view always stays.
        /// </summary>
        public override bool CanRemoveView(IAppViewSettings view)
        {
            return (false);
        }

        public override bool CanRemoveAllViewsButOne(IAppViewSettings view)
        {
            return (false);
        }

        public override bool CanRemoveAllViews()
        {
            return (false);
        }

        #endregion

        #region Icon Image Support

        public override Image Image16
        {
            get
            {
                return ThermalResources.Properties.Resources.TableView16;
            }
        }

        #endregion Icon Image Support

        #region Menu and UI handling

        /// <summary>
        /// No document-specific tweak is applied, so the base class always decides.
        /// </summary>
        public override bool TweakMenuItem(MenuItemWrapper mi)
        {
            return base.TweakMenuItem(mi);
        }

        /// <summary>
        /// Returns false for every menu item without looking at it.
        /// </summary>
        public override bool HandleCmd(MenuItemWrapper mi)
        {
            return (false);
        }
        #endregion Menus and UI handling
    }
}
