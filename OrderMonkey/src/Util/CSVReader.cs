using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace OrderMonkey.Util
{
    /// <summary>
    /// Reads a comma separated file whose first line names the columns. That line is also row 0,
    /// which the import forms skip when the file holds column names. Fields may be quoted, and
    /// a quoted field may hold commas, line breaks and doubled quotes.
    /// </summary>
    public class CSVReader
    {
        private List<string> mColumnNames;
        private List<List<string>> mRows;

        /// <summary>
        /// Reads the whole file; throws when it cannot be read or holds no column names
        /// </summary>
        public CSVReader(string path)
        {
            List<List<string>> lines = Parse(File.ReadAllText(path));
            if (lines.Count == 0 || lines[0].Count == 0 || string.IsNullOrWhiteSpace(string.Join("", lines[0])))
                throw new IOException("The file holds no column names: " + path);
            mColumnNames = lines[0];
            mRows = lines;
        }

        public List<string> GetColumnNames()
        {
            return new List<string>(mColumnNames);
        }

        public int NumColumns
        {
            get { return mColumnNames.Count; }
        }

        public int NumRows
        {
            get { return mRows.Count; }
        }

        /// <summary>
        /// The text of one cell; a cell that its row lacks is empty
        /// </summary>
        public string GetCell(int row, int col)
        {
            List<string> cells = mRows[row];
            return col < cells.Count ? cells[col] : "";
        }

        private static List<List<string>> Parse(string text)
        {
            List<List<string>> lines = new List<List<string>>();
            List<string> line = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else if (c == '"')
                        quoted = false;
                    else
                        field.Append(c);
                }
                else if (c == '"')
                    quoted = true;
                else if (c == ',')
                {
                    line.Add(field.ToString().Trim());
                    field.Clear();
                }
                else if (c == '\n' || c == '\r')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                        i++;
                    line.Add(field.ToString().Trim());
                    field.Clear();
                    if (line.Count > 1 || line[0].Length > 0)
                        lines.Add(line);
                    line = new List<string>();
                }
                else
                    field.Append(c);
            }
            line.Add(field.ToString().Trim());
            if (line.Count > 1 || line[0].Length > 0)
                lines.Add(line);
            return lines;
        }
    }
}
