/*
 * Default view for new results; the events raised here carry TableView.
 */
namespace CalroVex.CommonComponents.ResultsHandler
{
    public enum ResultsDocDefaultViewType
    {
        TableView
    }
}
