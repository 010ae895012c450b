/*
 * Marker for a view's settings, as held in a document's Views list.
 */
namespace CalroVex.General
{
    public interface IAppViewSettings
    {
    }
}
