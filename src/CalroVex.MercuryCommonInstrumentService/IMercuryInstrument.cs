/*
 * Memberless contract; both instruments here return null for it.
 */
namespace CalroVex.MercuryCommonInstrumentService
{
    public interface IMercuryInstrument
    {
    }
}
