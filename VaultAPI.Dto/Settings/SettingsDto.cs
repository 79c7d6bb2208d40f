/*
 * Wraps a sequence of Setting entities for transfer.
 */
using System.Collections.Generic;
using Entities;

namespace VaultAPI.Dto.Settings
{
    public class SettingsDto
    {
        public IEnumerable<Setting> Settings { get; set; }
    }

}
