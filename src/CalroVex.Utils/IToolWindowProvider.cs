/*
 * Answers, for each key, whether a tool window is handled, restored, created and may close.
 */
namespace CalroVex.Utils
{
    public interface IToolWindowProvider
    {
        bool HandlesToolWindow(string key);
        bool ShouldRestoreToolWindow(string key);
        IDockCntrl CreateToolWindow(string key);
        bool CanCloseToolWindow(IDockCntrl control);
    }
}
