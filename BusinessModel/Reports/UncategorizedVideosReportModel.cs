/*
 * Counts the uncategorized videos for one user, alongside the unit, rank and name.
 */
namespace BusinessModel.Reports
{
    public class UncategorizedVideosReportModel
    {
        public string Unit { get; set; }
        public string RankName { get; set; }
        public string UserName { get; set; }
        public int UncategorizedVideosCount { get; set; }
    }
}
