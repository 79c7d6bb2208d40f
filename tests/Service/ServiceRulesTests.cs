/*
 * Checks the service's CSV parser and its category map normalization without starting the service.
 * Parse writes the given text to a temp file, parses it and deletes the file even when parsing
 * throws, so each test can pass CSV content directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dallerex.CadRmsSync.Service.Dto;
using Dallerex.CadRmsSync.Service.Services;
using Xunit;

namespace Dallerex.Tests.Service
{
    public class ServiceRulesTests
    {
        private static System.Data.DataTable Parse(string content, bool headerOnly = false, bool columnsInFirstRow = true)
        {
            var path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, content);
                // The arguments follow the parser's order: the columns-in-first-row flag, then the
                // header-only flag.
                return new CsvParsingService().Parse(path, columnsInFirstRow, headerOnly);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Csv_QuotedCellsKeepCommasDoubledQuotesAndLineBreaks()
        {
            // The second row's quoted Note spans a line break, so three physical data lines make
            // two rows.
            var table = Parse("Id,Note,Tail\r\n1,\"a, b\",\"say \"\"hi\"\"\"\r\n2,\"first\r\nsecond\",x\r\n");

            Assert.Equal(new[] { "Id", "Note", "Tail" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName, table.Columns[2].ColumnName });
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("a, b", table.Rows[0]["Note"]);
            Assert.Equal("say \"hi\"", table.Rows[0]["Tail"]);
            Assert.Equal("first\r\nsecond", table.Rows[1]["Note"]);
            Assert.Equal("x", table.Rows[1]["Tail"]);
        }

        [Fact]
        public void Csv_HeaderOnlyRowLongerThanHeaderAndNoHeader()
        {
            var header = Parse("A,B\r\n1,2\r\n", headerOnly: true);
            Assert.Equal(2, header.Columns.Count);
            Assert.Empty(header.Rows);

            Assert.Empty(Parse("A,B\r\n").Rows);
            // When the first row is a header, a row with more cells than header columns is an
            // error.
            Assert.ThrowsAny<Exception>(() => Parse("A,B\r\n1,2,3\r\n"));

            // Without a header, the first line is data and the table grows to the widest row, so
            // the third cell of the second row lands in Column3.
            var noHeader = Parse("A,B\r\n1,2,3\r\n", columnsInFirstRow: false);
            Assert.Equal(2, noHeader.Rows.Count);
            Assert.Equal("3", noHeader.Rows[1]["Column3"]);
        }

        [Fact]
        public void CategoryMappings_AfterDeserialize_TrimsLowerCasesAndFirstKeyWins()
        {
            var map = new CategoryMappings
            {
                CadRmsToDallerex = new Dictionary<string, string> { { " Theft ", "Property" }, { "THEFT", "Other" }, { "Assault", "Violent" } }
            };
            // Cleared so the assertions see only what AfterDeserialize builds.
            map.CadRmsToDallerexNormal = null;

            map.AfterDeserialize();

            // Theft and THEFT both normalize to theft and the first entry's value Property is
            // kept, leaving two keys.
            Assert.Equal(2, map.CadRmsToDallerexNormal.Count);
            Assert.Equal("Property", map.CadRmsToDallerexNormal["theft"]);
            Assert.Equal("Violent", map.CadRmsToDallerexNormal["assault"]);
        }
    }
}
