/*
 * Memberless contract for the history service a bootstrapper holds.
 */
namespace CalroVex.MercuryCommonHistoryService
{
    public interface IHistoryService
    {
    }
}
