/*
 * Identifies the kind of client an action or session comes from, each member paired with a display
 * name.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities
{
    public enum ClientType
    {
        [Display(Name = "Unknown")]
        Unknown = 0,
        [Display(Name = "Website")]
        Website,
        [Display(Name = "VSC")]
        VSC,
        [Display(Name = "MDN")]
        MDN,
        [Display(Name = "WP")]
        WP,
        [Display(Name = "Android")]
        Android,
        [Display(Name = "iOS")]
        iOS,
        [Display(Name = "AD-Sync")]
        AdSync,
        [Display(Name = "CAD-RMS")]
        CadRms,
        [Display(Name = "Migration Tool")]
        MigrationTool,
        [Display(Name = "HistoricalDb Initializer")]
        HistoricalDbInitializer,

        [Display(Name = "API Integration Client")]
        ApiIntegrationClient,
    }
}
