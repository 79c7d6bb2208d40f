/*
 * Reduced settings payload holding only the multiple-report-numbers switch.
 */
using BusinessModel.User;
using Entities;

namespace VaultAPI.Dto.Settings
{
    public class LightweightSettingsDto
    {
        public bool MultipleReportNumbersEnabled { get; set; }
    }
}
