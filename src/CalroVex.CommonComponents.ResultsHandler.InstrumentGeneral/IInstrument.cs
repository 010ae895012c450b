/*
 * Exposes the factory that creates view settings for a view type.
 */
using CalroVex.General;

namespace CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral
{
    public interface IInstrument
    {
        IAppViewFactory AppViewFactory { get; }
    }
}
