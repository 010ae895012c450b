/*
 * Logging contract with free-text Log and Debug plus coded Info, Warning and Error; every method
 * takes an optional exception, and all but Log can also ask for a pop-up.
 */
using System;

namespace CalroVex.InstrumentSupport
{
    public interface IMercuryInstrumentLogDelegate
    {
        void Log(string s, Exception exception = null);
        void Debug(string message, bool postPopUp = false, Exception exception = null);
        void DebugConfigOnlyDebug(string message, bool postPopUp = false, Exception exception = null);
        void Info(ushort code, string message, bool postPopUp = false, Exception exception = null);
        void Warning(ushort code, string message, bool postPopUp = false, Exception exception = null);
        void Error(ushort code, string message, bool postPopUp = false, Exception exception = null);
    }
}
