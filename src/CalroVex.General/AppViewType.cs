/*
 * View types; the history document's single view has History_TableView.
 */
namespace CalroVex.General
{
    public enum AppViewType
    {
        History_TableView
    }
}
