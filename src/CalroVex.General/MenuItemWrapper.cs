using System.Windows.Forms;

namespace CalroVex.General
{
    /// <summary>
    /// A menu item as the documents see it.
    /// </summary>
    public class MenuItemWrapper
    {
        public MenuItemWrapper(ToolStripItem item)
        {
            Item = item;
        }

        public ToolStripItem Item { get; }
    }
}
