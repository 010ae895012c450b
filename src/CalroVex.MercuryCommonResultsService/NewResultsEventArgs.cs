/*
 * Immutable arguments for a results event: the results file and the view to open it in; the
 * instruments here pass their Results and TableView.
 */
using System;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.Results;

namespace CalroVex.MercuryCommonResultsService
{
    public class NewResultsEventArgs : EventArgs
    {
        public NewResultsEventArgs(ResultsFile results, ResultsDocDefaultViewType defaultViewType)
        {
            Results = results;
            DefaultViewType = defaultViewType;
        }

        public ResultsFile Results { get; }

        public ResultsDocDefaultViewType DefaultViewType { get; }
    }
}
