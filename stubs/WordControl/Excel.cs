// Stand-in for the Office interop library Microsoft.Office.Interop.Excel. A spreadsheet program is
// a host program that is not here: a Workbook keeps its sheets' cell values and SaveAs writes them
// as one XML Spreadsheet 2003 file, which spreadsheet programs open.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// SaveAs uses only the file name, turning backslashes into the platform separator, and always
    /// writes XML Spreadsheet 2003 text. Excel writes the format passed as fileFormat, which is an
    /// .xlsx workbook for xlWorkbookDefault.
    /// </summary>
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }
    public enum XlSheetType { xlWorksheet = -4167 }
    public enum XlFileFormat { xlWorkbookDefault = 51 }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }
    public enum XlSaveConflictResolution { xlLocalSessionChanges = 2 }

    public class Application
    {
        public Application() { Workbooks = new Workbooks(); }
        public Workbooks Workbooks { get; private set; }
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Add(object template) { return new Workbook(); }
    }

    public class Workbook
    {
        public Workbook() { Sheets = new Sheets(); Sheets.Add(null, null, 1, XlSheetType.xlWorksheet); }
        public Sheets Sheets { get; private set; }

        public void SaveAs(object fileName, object fileFormat, object password, object writeResPassword, object readOnlyRecommended,
            object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage,
            object textVisualLayout, object local)
        {
            string path = ((string)fileName).Replace('\\', Path.DirectorySeparatorChar);
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\"?><?mso-application progid=\"Excel.Sheet\"?>");
            sb.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            foreach (Worksheet ws in Sheets.All) ws.Write(sb);
            sb.AppendLine("</Workbook>");
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }

        /// <summary>
        /// Nothing is saved or closed here, whatever saveChanges says, unlike Excel, whose Close
        /// saves the workbook when saveChanges is true.
        /// </summary>
        public void Close(object saveChanges, object fileName, object routeWorkbook) { }
    }

    public class Sheets
    {
        readonly List<Worksheet> sheets = new List<Worksheet>();
        internal IList<Worksheet> All { get { return sheets; } }

        // 1-based, as in the spreadsheet program.
        public object this[object index] { get { return sheets[Convert.ToInt32(index) - 1]; } }

        public object Add(object before, object after, object count, object type)
        {
            int at = sheets.Count;
            if (after is Worksheet) at = sheets.IndexOf((Worksheet)after) + 1;
            else if (before is Worksheet) at = sheets.IndexOf((Worksheet)before);
            Worksheet ws = null;
            int n = count is int ? Math.Max(1, (int)count) : 1;
            for (int i = 0; i < n; i++) { ws = new Worksheet { Name = "Sheet" + (sheets.Count + 1) }; sheets.Insert(at + i, ws); }
            return ws;
        }
    }

    public class Worksheet
    {
        public Worksheet() { Cells = new Range(); }
        public string Name { get; set; }
        public Range Cells { get; private set; }

        internal void Write(StringBuilder sb)
        {
            sb.AppendFormat("<Worksheet ss:Name=\"{0}\"><Table>\n", WebUtility.HtmlEncode(Name));
            int rows = 0;
            foreach (KeyValuePair<long, object> kv in Cells.Values) rows = Math.Max(rows, (int)(kv.Key >> 32));
            for (int r = 1; r <= rows; r++)
            {
                sb.AppendFormat("<Row ss:Index=\"{0}\">", r);
                foreach (KeyValuePair<long, object> kv in Cells.Values)
                {
                    if ((int)(kv.Key >> 32) != r) continue;
                    object v = kv.Value;
                    bool num = v is double || v is float || v is int || v is long || v is decimal || v is uint || v is short;
                    sb.AppendFormat("<Cell ss:Index=\"{0}\"><Data ss:Type=\"{1}\">{2}</Data></Cell>", (int)(kv.Key & 0xFFFFFFFF),
                        num ? "Number" : "String",
                        num ? Convert.ToString(v, CultureInfo.InvariantCulture) : WebUtility.HtmlEncode(Convert.ToString(v, CultureInfo.InvariantCulture)));
                }
                sb.Append("</Row>\n");
            }
            sb.Append("</Table></Worksheet>\n");
        }
    }

    // The cells of a sheet, addressed [row, column] from 1.
    public class Range
    {
        internal readonly SortedDictionary<long, object> Values = new SortedDictionary<long, object>();

        /// <summary>
        /// This gets the stored value itself rather than a Range, as Excel's Cells[row, column]
        /// would return, and assigning null removes the cell.
        /// </summary>
        public object this[object row, object column]
        {
            get { object v; Values.TryGetValue(Key(row, column), out v); return v; }
            set { if (value == null) Values.Remove(Key(row, column)); else Values[Key(row, column)] = value; }
        }

        static long Key(object row, object column) { return ((long)Convert.ToInt32(row) << 32) | (uint)Convert.ToInt32(column); }
    }
}
