/*
 * Two run states, passed as old and new in RunStateEventArgs.
 */
namespace CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral
{
    public enum RunState
    {
        Idle,
        Running
    }
}
