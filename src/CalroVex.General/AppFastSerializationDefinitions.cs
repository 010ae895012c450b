/*
 * Record ids; HistoryViewProps heads each history view settings record.
 */
namespace CalroVex.General
{
    public enum AppFastSerializationDefinitions
    {
        HistoryViewProps
    }
}
