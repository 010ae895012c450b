/*
 * Keeps a document's view settings in a private list that grows through AddView, and declares what
 * a concrete document must supply: type, context, icon, default views, undo and redo, flushing,
 * view removal and command handling. TweakMenuItem is virtual: the base version maps the Undo and
 * Redo items onto CanUndo and CanRedo, and a subclass can override it to adjust more items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.General;

namespace CalroVex.Utils
{
    /// <summary>
    /// A document: its views and what the menus ask of it.
    /// </summary>
    public abstract class AppDocBase : IAppDoc
    {
        protected readonly object key = new object();

        private readonly List<IAppViewSettings> _views = new List<IAppViewSettings>();

        /// <summary>
        /// Returns the live list typed as read-only, so it reflects every later AddView; the
        /// history document holds exactly one entry.
        /// </summary>
        public IReadOnlyList<IAppViewSettings> Views => _views;

        public bool HideSingleTab { get; set; }

        public void AddView(IAppViewSettings view)
        {
            _views.Add(view);
        }

        public abstract int Type { get; }

        public abstract string Context { get; }

        public abstract event EventHandler<ProgressChangeEventArgs> LoadProgressChanged;

        protected abstract IAppViewFactory AppViewFactory { get; }

        public abstract void CreateDefaultViews();

        public abstract string UndoDescription { get; }

        public abstract string RedoDescription { get; }

        public abstract bool Do(IUndoRedoCommand cmd);

        public abstract bool Undo();

        public abstract bool Redo();

        public abstract bool CanUndo();

        public abstract bool CanRedo();

        public abstract void Flush();

        public abstract void Flush(List<object> toRemove);

        public abstract bool CanRemoveView(IAppViewSettings view);

        public abstract bool CanRemoveAllViewsButOne(IAppViewSettings view);

        public abstract bool CanRemoveAllViews();

        public abstract Image Image16 { get; }

        /// <summary>
        /// Enables the Undo and Redo items from CanUndo and CanRedo; true when the item was one of them.
        /// </summary>
        public virtual bool TweakMenuItem(MenuItemWrapper mi)
        {
            // Names match exactly and case-sensitively; any other name leaves the item untouched
            // and yields false, as an Open item does in the tests.
            switch (mi.Item.Name)
            {
                case "Undo":
                    mi.Item.Enabled = CanUndo();
                    return (true);
                case "Redo":
                    mi.Item.Enabled = CanRedo();
                    return (true);
            }
            return (false);
        }

        public abstract bool HandleCmd(MenuItemWrapper mi);
    }
}
