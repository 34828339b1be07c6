using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using Syncfusion.Drawing;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>Kind of attribute a ComboAttr lists.</summary>
    public enum ATTRTYPE
    {
        GMAT = 1, DOMAIN = GMAT, _ATTR_TYPE_GMAT = GMAT,  // ground materials (domain elements)
        STRUCTURAL = 2,                                    // structural properties
        ATTRDRAINPROP = 3,                                 // drain properties
    }

    /// <summary>Where the material database is opened from (MaterialPropGrid's solution type).</summary>
    public enum CDBMenu : uint
    {
        DBMENU_CMD = 0,     // from the command (the model's own materials)
        DBMENU_DESIGN = 1,  // from a design dialog
    }

    /// <summary>
    /// Project kind and module pair of mainAdapter.GetCurProjModule as the table schemas read them:
    /// FLIP is module _NDYNA (0x40) with sub-module _FLIP (1).
    /// </summary>
    public enum ProjectType : uint { GENERAL = 0x40 }
    public enum ModuleType : uint { SPC = 1 }

    /// <summary>Codes read by the consolidation report (ReportConsolidation).</summary>
    public static class GC
    {
        // Ground material models; the structural/support ones are no soil model of this program.
        public enum GMAT_MODEL : uint
        {
            ELASTIC = D_GMAT_MODEL._ELAST,
            MCC = D_GMAT_MODEL._CSLCL,
            PM = 1001, POINT_STRESS = 1002, BASIC = 1003, SHELL = 1004, INTERFACE = 1005, PILE = 1006,
        }
        public enum DPRO_ANALMTD : uint
        {
            HANSBO = D_DPRO_ANAL._HANSBO, BARRON = D_DPRO_ANAL._BARRON, YOSHIKUNI = D_DPRO_ANAL._YOSHIK, ONOUE = D_DPRO_ANAL._ONOUE,
        }
        public enum DPRO_TYPE : uint { SCP = D_DPRO_TYPE._SCP, GCP = D_DPRO_TYPE._GCP }
        public enum DPRO_ARRANGE : uint { SQUARE = 0, TRIANGLE = 1 }
        public enum DRAIN_CONDITION : uint { SINGLE = 0, DOUBLE = 1 }
        public enum IMAGE_TYPE : uint { BMP = 0, PNG = 1, JPG = 2 }
        public enum IMAGE_ZOOM : uint { FIT = 0, FIX = 1 }
        public enum CONS_DATE_TYPE : uint { DATE_DAY = 0, DATE_MONTH = 1, DATE_YEAR = 2 }
    }

    /// <summary>Columns of the material property grids (column 0 holds the row names).</summary>
    public static class Param
    {
        public const int i_FEM_GRID_COLUMN_POS_1 = 1;   // the value
        public const int i_FEM_GRID_COLUMN_POS_2 = 2;   // a second value of the row
        public const int i_FEM_GRID_COLUMN_POS_3 = 3;   // the row's button
    }

    /// <summary>Shared fonts and brushes of the charts and grids.</summary>
    public static class CommonParam
    {
        public static readonly Font chartFont = new Font(FontFamily.GenericSansSerif, 8.25f);
        public static readonly Font gridFont = new Font(FontFamily.GenericSansSerif, 9f);
        public static readonly BrushInfo syncBrushChartBack = new BrushInfo(Color.White);
        public static readonly BrushInfo syncBrushChartLine = new BrushInfo(Color.Red);
        public static readonly BrushInfo syncBrushChartLineBlue = new BrushInfo(Color.Blue);
    }

    /// <summary>Text-file import/export of function tables and number formatting for reports.</summary>
    public class UtilFunction
    {
        static readonly UtilFunction s_instance = new UtilFunction();
        public static UtilFunction Instance { get { return s_instance; } }

        /// <summary>Reads the non-empty lines of a text file (e.g. "P, Mv" rows).</summary>
        public bool ImportData(string file, ref List<string> values)
        {
            if (values == null) values = new List<string>();
            if (!File.Exists(file)) return false;
            foreach (string l in File.ReadAllLines(file, Encoding.UTF8))
                if (l.Trim().Length > 0) values.Add(l.Trim());
            return true;
        }

        /// <summary>Writes the rows one a line.</summary>
        public bool ExportData(string file, List<string> values)
        {
            try { File.WriteAllLines(file, values ?? new List<string>(), Encoding.UTF8); return true; }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }

        // A strain-compatibility file holds blocks: a line "*NAME=<name>", then "<value1>, <value2>" rows.
        public bool StrainCompExportData(string file, string name, List<string> values1, List<string> values2)
        {
            return StrainCompExportDataMulti(file, new List<string> { name }, new List<List<string>> { values1 }, new List<List<string>> { values2 });
        }

        public bool StrainCompExportDataMulti(string file, List<string> names, List<List<string>> values1, List<List<string>> values2)
        {
            List<string> lines = new List<string>();
            for (int i = 0; i < names.Count; i++)
            {
                lines.Add("*NAME=" + names[i]);
                List<string> a = i < values1.Count ? values1[i] : new List<string>();
                List<string> b = i < values2.Count ? values2[i] : new List<string>();
                for (int r = 0; r < Math.Max(a.Count, b.Count); r++)
                    lines.Add((r < a.Count ? a[r] : "") + ", " + (r < b.Count ? b[r] : ""));
            }
            return ExportData(file, lines);
        }

        public bool StrainCompImportDataMulti(string file, ref List<string> names, ref List<List<string>> values1, ref List<List<string>> values2)
        {
            List<string> lines = new List<string>();
            if (!ImportData(file, ref lines)) return false;
            List<string> a = null, b = null;
            foreach (string l in lines)
            {
                if (l.StartsWith("*NAME=", StringComparison.OrdinalIgnoreCase))
                {
                    names.Add(l.Substring(6).Trim());
                    values1.Add(a = new List<string>());
                    values2.Add(b = new List<string>());
                    continue;
                }
                if (a == null) return false;
                string[] p = l.Split(',');
                if (p.Length < 2) return false;
                a.Add(p[0].Trim());
                b.Add(p[1].Trim());
            }
            return names.Count > 0;
        }

        /// <summary>A number with a given count of decimals ("0.000"); bTrim drops trailing zeros.</summary>
        public string GetSFormulaString(double value, int decimals, bool bTrim = true)
        {
            if (decimals < 0) decimals = 0;
            string s = value.ToString("F" + decimals, CultureInfo.InvariantCulture);
            if (bTrim && s.IndexOf('.') >= 0) s = s.TrimEnd('0').TrimEnd('.');
            return s == "-0" ? "0" : s;
        }
    }
}
