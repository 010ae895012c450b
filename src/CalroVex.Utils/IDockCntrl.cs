/*
 * Marker for a tool window control returned by CreateToolWindow.
 */
namespace CalroVex.Utils
{
    public interface IDockCntrl
    {
    }
}
