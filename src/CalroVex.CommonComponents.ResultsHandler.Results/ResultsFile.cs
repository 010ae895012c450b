/*
 * Memberless class whose instances travel as results in NewResultsEventArgs.
 */
namespace CalroVex.CommonComponents.ResultsHandler.Results
{
    public class ResultsFile
    {
    }
}
