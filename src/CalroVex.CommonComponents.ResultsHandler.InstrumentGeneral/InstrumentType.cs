/*
 * Single-member enum; both instruments here report Thermal as their type.
 */
namespace CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral
{
    public enum InstrumentType
    {
        Thermal
    }
}
