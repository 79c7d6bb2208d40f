/*
 * Where a CSV export runs: the website or web jobs, numbered from 1.
 */
namespace BusinessModel
{
    public enum CsvExportingSide
    {
        WebSite = 1,
        WebJobs = 2,
    }
}
