using System.Diagnostics.Eventing.Reader;

namespace EnvironmentDump.Reports
{
    /// <summary>
    /// Exports the events of one event log that a query selects, with their messages, into an
    /// .evtx file named after the log.
    /// </summary>
    class EventViewerReport : IReport
    {
        private string mLogName;
        private string mQuery;

        public EventViewerReport(string logName, string query)
        {
            mLogName = logName;
            mQuery = query;
        }

        public void Write(IReportOutput output)
        {
            using (EventLogSession session = new EventLogSession())
            {
                session.ExportLogAndMessages(mLogName, PathType.LogName, mQuery, output.BuildOutputFilename(mLogName + ".evtx"));
            }
        }
    }
}
