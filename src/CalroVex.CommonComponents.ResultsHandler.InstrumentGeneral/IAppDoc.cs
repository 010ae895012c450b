/*
 * Memberless marker interface for documents; AppDocBase implements it.
 */
namespace CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral
{
    public interface IAppDoc
    {
    }
}
