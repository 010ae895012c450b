/*
 * Memberless event arguments used by a document's LoadProgressChanged event.
 */
using System;

namespace CalroVex.General
{
    public class ProgressChangeEventArgs : EventArgs
    {
    }
}
