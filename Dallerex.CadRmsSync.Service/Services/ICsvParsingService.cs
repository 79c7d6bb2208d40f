/*
 * Loads a CSV file into a DataTable, taking column names from the first row by default.
 */
using System.Data;

namespace Dallerex.CadRmsSync.Service.Services
{
    public interface ICsvParsingService
    {
        DataTable Parse(string fileName, bool columnsInFirstRow = true, bool headerOnly = false);
    }
}
