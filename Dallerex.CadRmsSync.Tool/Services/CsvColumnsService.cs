/*
 * Returns a CSV file's column names in table order by parsing the file with CsvParsingService,
 * resolved from the shared container, and reading each DataColumn's ColumnName.
 */
namespace Dallerex.CadRmsSync.Tool.Services
{
    using System.Collections.Generic;
    using System.Linq;

    using Dallerex.CadRmsSync.Service.Services;
    using Dallerex.SyncTools.ObjectContainer;

    public class CsvColumnsService : ICsvColumnsService
    {
        public IList<string> GetColumns(string fileName)
        {
            return ObjectContainer.Resolve<CsvParsingService>().Parse(fileName, true, true).Columns.Cast<System.Data.DataColumn>().Select(x => x.ColumnName).ToList();
        }
    }
}
