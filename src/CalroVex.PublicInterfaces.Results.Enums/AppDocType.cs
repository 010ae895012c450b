/*
 * Document types; the history document reports History as its int Type.
 */
namespace CalroVex.PublicInterfaces.Results.Enums
{
    public enum AppDocType
    {
        History
    }
}
