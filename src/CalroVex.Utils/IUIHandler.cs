/*
 * Memberless marker interface; implementing it requires no members.
 */
namespace CalroVex.Utils
{
    public interface IUIHandler
    {
    }
}
