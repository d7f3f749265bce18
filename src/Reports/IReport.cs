/*
 * One piece of the environment dump, written through the given output.
 */
namespace EnvironmentDump.Reports
{
    interface IReport
    {
        void Write(IReportOutput output);
    }
}
