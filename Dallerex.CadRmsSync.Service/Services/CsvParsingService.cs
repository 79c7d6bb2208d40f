/*
 * Reads a CSV file into a DataTable of string columns using a small state machine. Parse passes
 * each character to the current CsvState. That state tells the per-call ParserEngine to append a
 * character, close a cell, build the heading columns or add a row, and then returns the next
 * state. At each line end, EndOfLine closes the line. The state carries over between lines, so a
 * quoted value that reaches the end of a line continues on the next one.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace Dallerex.CadRmsSync.Service.Services
{
    public class CsvParsingService : ICsvParsingService
    {
        private const char CommaDelimiter = ',';
        private const char TextQualifier = '\"';

        /// <summary>
        /// StreamReader decodes with code page 1252 unless the file starts with a byte order mark,
        /// which this overload detects by default.
        /// </summary>
        private Encoding Encoding = Encoding.GetEncoding(1252);

        /// <summary>
        /// With headerOnly, the loop stops after the first line. Under a heading line this gives
        /// columns and no rows; without one it gives that line as one row. An empty file gives an
        /// empty table.
        /// </summary>
        public DataTable Parse(string fileName, bool columnsInFirstRow = true, bool headerOnly = false)
        {
            var engine = new ParserEngine { ColumnsInFirstRow = columnsInFirstRow };

            CsvState state = CsvState.NewLineState;
            using (var reader = new StreamReader(fileName, Encoding))
            {
                var lineCounter = 0;
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Trace of a,"b,c",d: 'a' moves to ValueState. The comma closes "a" and moves
                    // to Value. The quote opens QuotedValueState, where the comma is kept as text.
                    // The closing quote moves to QuoteState. The next comma closes "b,c", and the
                    // line end closes "d", giving three cells.
                    for (var i = 0; i < line.Length; i++)
                    {
                        var ch = line[i];
                       
                        if (ch == CommaDelimiter)
                        {
                            state = state.ProcessCommaDelimiter(engine);
                            continue;
                        }

                        // Inside quotes, a doubled quote yields one literal quote, so "x""y"
                        // becomes x"y. In an unquoted value a quote is kept as it is.
                        if (ch == TextQualifier)
                        {
                            state = state.ProcessTextQualifier(engine);
                            continue;
                        }

                        state = state.ProcessDefault(ch, engine);
                        
                    }

                    // When columnsInFirstRow is set, the first line becomes the column names
                    // instead of a data row. If it is false, AddRow adds unnamed columns (Column1,
                    // Column2, ...) as the rows need them.
                    if (columnsInFirstRow && lineCounter == 0)
                        state = state.EndOfLine(engine, true);
                    else
                        state = state.EndOfLine(engine);


                    // The break comes after EndOfLine, so the first line has already been turned
                    // into columns or a row.
                    if (headerOnly)
                        break;
                    lineCounter++;
                }
                }

            return engine.GetDataTable();
        }

        /// <summary>
        /// The state objects are static singletons shared by every Parse call; this works because
        /// they hold no fields.
        /// </summary>
        private abstract class CsvState
        {
            public static readonly NewLine NewLineState = new NewLine();
            public static readonly Value Value = new Value();
            public static readonly ValueState ValueState = new ValueState();
            public static readonly QuotedValueState QuotedValueState = new QuotedValueState();
            public static readonly QuoteState QuoteState = new QuoteState();

            public abstract CsvState ProcessDefault(char ch, ParserEngine engine);
            public abstract CsvState ProcessCommaDelimiter(ParserEngine engine);
            public abstract CsvState ProcessTextQualifier(ParserEngine engine);
            public abstract CsvState EndOfLine(ParserEngine engine, bool isFirstLine = false);
        }

        private class NewLine : CsvState
        {
            public override CsvState ProcessDefault(char ch, ParserEngine engine)
            {
                engine.AppendChar(ch);
                return ValueState;
            }

            public override CsvState ProcessCommaDelimiter(ParserEngine engine)
            {
                engine.AppendCell();
                return Value;
            }

            public override CsvState ProcessTextQualifier(ParserEngine engine)
            {
                return QuotedValueState;
            }

            /// <summary>
            /// Only an empty line reaches here. It adds a row whose columns are all null, or, as
            /// the heading line, adds no columns.
            /// </summary>
            public override CsvState EndOfLine(ParserEngine engine, bool isFirstLine = false)
            {
                if (!isFirstLine)
                    engine.AddRow();
                else
                    engine.BuildColumns();
                return NewLineState;
            }
        }

        /// <summary>
        /// Value is the state just after a comma. It differs from NewLine only at the line end,
        /// where it closes the empty last cell, so "a," gives two cells.
        /// </summary>
        private class Value : NewLine
        {
            public override CsvState EndOfLine(ParserEngine engine, bool isFirstLine = false)
            {
                engine.AppendCell();
                if (!isFirstLine)
                    engine.AddRow();
                else
                    engine.BuildColumns();
                return NewLineState;
            }
        }

        private class ValueState : CsvState
        {
            public override CsvState ProcessDefault(char ch, ParserEngine engine)
            {
                engine.AppendChar(ch);
                return ValueState;
            }

            public override CsvState ProcessCommaDelimiter(ParserEngine engine)
            {
                engine.AppendCell();
                return Value;
            }

            public override CsvState ProcessTextQualifier(ParserEngine engine)
            {
                engine.AppendChar(TextQualifier);
                return ValueState;
            }

            public override CsvState EndOfLine(ParserEngine engine, bool isFirstLine = false)
            {
                engine.AppendCell();
                if (!isFirstLine)
                    engine.AddRow();
                else
                    engine.BuildColumns();
                return NewLineState;
            }
        }

        private class QuotedValueState : CsvState
        {
            public override CsvState ProcessDefault(char ch, ParserEngine engine)
            {
                engine.AppendChar(ch);
                return QuotedValueState;
            }

            public override CsvState ProcessCommaDelimiter(ParserEngine engine)
            {
                engine.AppendChar(CommaDelimiter);
                return QuotedValueState;
            }

            public override CsvState ProcessTextQualifier(ParserEngine engine)
            {
                return QuoteState;
            }

            /// <summary>
            /// ReadLine drops the line terminator, so CR LF is put back into the cell and the value
            /// continues on the next line, whatever terminator the file used.
            /// </summary>
            public override CsvState EndOfLine(ParserEngine engine, bool isFirstLine = false)
            {
                if (!isFirstLine)
                {
                    engine.AppendChar('\r');
                    engine.AppendChar('\n');
                }
                else
                    engine.BuildColumns();
                return QuotedValueState;
            }
        }

        /// <summary>
        /// QuoteState is the state after a quote inside a quoted value. A comma or the line end
        /// closes the cell, a second quote adds a literal quote, and any other character is kept
        /// while quoting resumes.
        /// </summary>
        private class QuoteState : CsvState
        {
            public override CsvState ProcessDefault(char ch, ParserEngine engine)
            {
                engine.AppendChar(ch);
                return QuotedValueState;
            }

            public override CsvState ProcessCommaDelimiter(ParserEngine engine)
            {
                engine.AppendCell();
                return Value;
            }

            public override CsvState ProcessTextQualifier(ParserEngine engine)
            {
                engine.AppendChar(TextQualifier);
                return QuotedValueState;
            }

            public override CsvState EndOfLine(ParserEngine engine, bool isFirstLine = false)
            {
                engine.AppendCell();
                if (!isFirstLine)
                    engine.AddRow();
                else
                    engine.BuildColumns();
                return NewLineState;
            }
        }

        /// <summary>
        /// One ParserEngine is made per Parse call. It holds the cell being built, the closed cells
        /// of the current line and the table being returned.
        /// </summary>
        private class ParserEngine
        {
            private StringBuilder currentCell = new StringBuilder();
            private IList<string> currentRow = new List<string>();
            private readonly DataTable dataTable = new DataTable();

            public bool ColumnsInFirstRow { get; set; }

            public void AppendChar(char ch)
            {
                currentCell.Append(ch);
            }

            public void AppendCell()
            {
                currentRow.Add(currentCell.ToString());
                currentCell = new StringBuilder();
            }

            /// <summary>
            /// Cells are assigned by position. Under a heading line, a row with more cells than there
            /// are columns throws from the DataRow indexer; a row with fewer leaves the remaining
            /// columns null.
            /// </summary>
            public void AddRow()
            {
                // Without a heading line the table grows to the widest row seen. For example, a
                // 3-cell row after a 2-cell row adds one column, and the earlier row stays null
                // there.
                while (!ColumnsInFirstRow && dataTable.Columns.Count < currentRow.Count)
                    dataTable.Columns.Add(null, typeof(string));

                var row = dataTable.NewRow();
                for (var i = 0; i < currentRow.Count; i++)
                {
                    row[i] = currentRow[i];
                }

                dataTable.Rows.Add(row);
                currentRow.Clear();
            }

            /// <summary>
            /// A repeated heading makes Columns.Add throw, and Parse does not catch it.
            /// </summary>
            public void BuildColumns()
            {
                foreach (var heading in currentRow)
                {
                    dataTable.Columns.Add(heading, typeof(string));
                }
                currentRow.Clear();
            }

            public DataTable GetDataTable()
            {
                return dataTable;
            }
        }
    }
}
