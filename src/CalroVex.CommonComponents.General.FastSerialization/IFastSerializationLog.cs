/*
 * Receives the message a read helper logs when it refuses a record.
 */
namespace CalroVex.CommonComponents.General.FastSerialization
{
    public interface IFastSerializationLog
    {
        void Log(string message);
    }
}
