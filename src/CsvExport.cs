/*
 * Writes a DataTable as delimited text: a header line of column names, then one line per row. A
 * field is quoted only when it holds the separator, a double quote or a line break.
 */
using System;
using System.Data;
using System.IO;
using System.Text;

namespace RakuRev
{
    /// <summary>
    /// DataTableをCSVファイルに書き出す
    /// </summary>
    public class CsvExport
    {
        /// <summary>
        /// 1行目に列名、続けて1行に1件ずつ書き出す。既存のファイルは置き換える。
        /// </summary>
        public void CreateCsvFromDataTable(DataTable table, string fileName, string separator)
        {
            // Passing false for append truncates an existing file, and the text is written in the
            // system default encoding.
            using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.Default))
            {
                // One array serves the header and every row, since each pass overwrites all its
                // slots.
                string[] fields = new string[table.Columns.Count];
                for (int i = 0; i < table.Columns.Count; i++)
                    fields[i] = EncloseField(table.Columns[i].ColumnName, separator);
                sw.WriteLine(string.Join(separator, fields));

                foreach (DataRow row in table.Rows)
                {
                    for (int i = 0; i < table.Columns.Count; i++)
                        fields[i] = EncloseField(row[i].ToString(), separator);
                    sw.WriteLine(string.Join(separator, fields));
                }
            }
        }

        /// <summary>
        /// 区切り文字、ダブルクォート、改行を含む値はダブルクォートで囲む
        /// </summary>
        private string EncloseField(string field, string separator)
        {
            if (field.Contains(separator) || field.Contains("\"") || field.Contains("\r") || field.Contains("\n"))
                return "\"" + field.Replace("\"", "\"\"") + "\"";
            return field;
        }
    }
}
