/*
 * Marker for a shown view; view settings connect to one as PhysicalView.
 */
namespace CalroVex.General
{
    public interface IAppView
    {
    }
}
