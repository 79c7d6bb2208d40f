/*
 * Static slots shared across the process; SettingsViewModel stores the loaded settings object here
 * and later edits it in place.
 */
namespace Dallerex.CadRmsSync.Tool.Services
{
    using System.Collections.Generic;
    
    using Dallerex.CadRmsSync.Service.Dto;

    internal class SyncSettingsHolder
    {
        public static CadRmsSyncSettings Settings { get; set; }

        public static IList<string> ColumnNames { get; set; }
    }
}
