/*
 * Stores one setting as a string value, keyed by an enum name.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities
{
    public class Setting
    {
        [Key]
        public int SettingId { get; set; }

        public SettingNames SettingName { get; set; }

        public string SettingValue { get; set; }
    }
}
