/*
 * Memberless history service that Bootstrapper.Run creates and instruments expose.
 */
namespace CalroVex.MercuryCommonHistoryService
{
    public class HistoryService : IHistoryService
    {
    }
}
