/*
 * Marker for a command handed to a document's Do method.
 */
namespace CalroVex.General
{
    public interface IUndoRedoCommand
    {
    }
}
