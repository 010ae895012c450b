/*
 * Carries an immutable pair of run states for a run state change: the state left and the state
 * entered, such as Idle then Running.
 */
using System;

namespace CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral
{
    public class RunStateEventArgs : EventArgs
    {
        public RunStateEventArgs(RunState oldState, RunState newState)
        {
            OldState = oldState;
            NewState = newState;
        }

        public RunState OldState { get; }

        public RunState NewState { get; }
    }
}
