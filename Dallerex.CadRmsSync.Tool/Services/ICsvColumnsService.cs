/*
 * Contract for reading a CSV file's column names.
 */
namespace Dallerex.CadRmsSync.Tool.Services
{
    using System.Collections.Generic;

    public interface ICsvColumnsService
    {
        IList<string> GetColumns(string fileName);
    }
}
