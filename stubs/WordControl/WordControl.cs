// Stand-in for the outside library WordControl, the report writer that drives a word processor.
// The calls hand it items (text with [DRG_...] format tags, table XML files, image files, page
// breaks, heading styles, a contents table); it collects them in a Word.Document and saves that
// as an HTML file under the name given to DocumentSave.
// The wrapper is reached as CymeVio.WordControl (callers in namespace CymeVio write
// WordControl.X); its settings struct is also in namespace WordControl for `using WordControl;`.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.Office.Interop.Word;

namespace WordControl
{
    // One format block of the report setup ([DRG_..._PROPERTY family=.. size=..]).
    public struct GEN_SETUP
    {
        public string sFontName;
        public int iSize;
        public bool bBold;
        public bool bItalic;
        public int iUnderline;
        public int iColor;
        public string sAlign;
        public string sPos;
        public int iShapeColor;
        public bool bRepeat;
    }
}

namespace CymeVio
{
    // Which report a control call is for (0 = the general design report).
    public enum TF_WordRptType { CSOL = 1 }

    public static class WordControl
    {
        public struct GEN_SETUP
        {
            public string sFontName;
            public int iSize;
            public bool bBold;
            public bool bItalic;
            public int iUnderline;
            public int iColor;
            public string sAlign;
            public string sPos;
            public int iShapeColor;
            public bool bRepeat;
        }

        // One item to put in the document. sType: TXT (sContents), TBL (table XML at sFullPath),
        // IFL (image file at sFullPath), SET (format setup in sContents). iAppendFlag 9 on the
        // contents item marks where InsertContents puts the contents table.
        public struct ITEM_TAG
        {
            public string sProductInfo;
            public string sCaption;
            public string sType;
            public string sFullPath;
            public string sExtInfo;
            public string sContents;
            public int iAppendFlag;
            public string sExt;
        }

        // Language code of the open report (KR, JP, CH, EN, TW); null before CreateWord.
        public static string mCulture;

        static Document doc;
        static int nextStyle;
        static float indent;

        static Document Doc { get { return doc ?? (doc = new Document()); } }

        public static void CreateWord(int mode, string startupPath, string name, string template, string lang)
        {
            mCulture = string.IsNullOrEmpty(lang) ? null : lang;
            doc = new Document();
            nextStyle = 0; indent = 0;
        }

        // Starts from the document at path, or a blank one when there is none.
        public static void LoadDocument(int mode, string path, int flag)
        {
            doc = new Document();
            if (!string.IsNullOrEmpty(path) && File.Exists(path)) doc.AddHtml("<div>" + File.ReadAllText(path) + "</div>");
        }

        public static void SetupStyle(int level) { nextStyle = level; }
        public static void LeftIndent(float value) { indent = value; }
        public static void PageBreak() { Doc.PageBreak(); }
        public static void InsertPageNumber(int position, int alignment, bool firstPage) { Doc.PageNumbers = true; }
        public static void InsertContents(int levels) { Doc.ContentsLevels = levels; }

        public static void EmbedWordInside(int count, ITEM_TAG[] items)
        {
            if (items == null) return;
            for (int i = 0; i < Math.Min(count, items.Length); i++)
            {
                ITEM_TAG it = items[i];
                switch ((it.sType ?? "").ToUpperInvariant())
                {
                    case "TXT":
                        if (it.iAppendFlag == 9) { Doc.MarkContents(); break; }
                        AddText(it.sContents);
                        break;
                    case "TBL": Doc.AddHtml(TableHtml(it.sFullPath)); break;
                    case "IFL": Doc.AddImage(it.sFullPath); break;
                }
            }
        }

        public static void DocumentSave(string path) { Doc.SaveAs(path); }

        public static void CloseControl(TF_WordRptType type) { doc = null; nextStyle = 0; indent = 0; }

        static readonly Regex fontBlock = new Regex(@"\[DRG_FONT\]\|FC\|(.*?)\[/DRG_FONT\](.*?)\[DRG_FONT\]\|FI\|\[/DRG_FONT\]", RegexOptions.Singleline);
        static readonly Regex mathBlock = new Regex(@"\[DRG_MATH\]\|EQ\|(.*?)\[/DRG_MATH\]", RegexOptions.Singleline);

        static Dictionary<string, string> Attributes(string s)
        {
            Dictionary<string, string> d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string tok in (s ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = tok.IndexOf('=');
                if (eq > 0) d[tok.Substring(0, eq)] = tok.Substring(eq + 1);
            }
            return d;
        }

        static string Css(Dictionary<string, string> a)
        {
            StringBuilder sb = new StringBuilder();
            string v; int n; uint c;
            if (a.TryGetValue("family", out v)) sb.Append("font-family:'").Append(v.Replace('*', ' ')).Append("';");
            if (a.TryGetValue("size", out v) && int.TryParse(v, out n) && n > 0) sb.Append("font-size:").Append(n).Append("pt;");
            if (a.TryGetValue("bold", out v) && v.Equals("true", StringComparison.OrdinalIgnoreCase)) sb.Append("font-weight:bold;");
            if (a.TryGetValue("color", out v) && uint.TryParse(v, out c)) sb.Append("color:#").Append((c & 0xFFFFFF).ToString("X6")).Append(';');
            if (a.TryGetValue("shape", out v) && uint.TryParse(v, out c)) sb.Append("background:#").Append((c & 0xFFFFFF).ToString("X6")).Append(';');
            return sb.ToString();
        }

        // Turns [DRG_...] tagged text into HTML; align is taken from the first format block.
        static string Markup(string s, out string align, out string plain)
        {
            string a = null;
            StringBuilder html = new StringBuilder(), text = new StringBuilder();
            s = mathBlock.Replace(s ?? "", "\u0001$1\u0002");
            int at = 0;
            foreach (Match m in fontBlock.Matches(s))
            {
                Append(html, text, s.Substring(at, m.Index - at), null);
                Dictionary<string, string> attrs = Attributes(m.Groups[1].Value);
                string al;
                if (a == null && attrs.TryGetValue("align", out al)) a = al;
                Append(html, text, m.Groups[2].Value, Css(attrs));
                at = m.Index + m.Length;
            }
            Append(html, text, s.Substring(at), null);
            align = a; plain = text.ToString();
            return html.ToString();
        }

        static void Append(StringBuilder html, StringBuilder text, string part, string css)
        {
            if (part.Length == 0) return;
            string clean = part.Replace("\u0001", "").Replace("\u0002", "");
            text.Append(clean);
            string h = Document.Escape(part).Replace("\u0001", "<i>").Replace("\u0002", "</i>").Replace("\r\n", "<br/>").Replace("\n", "<br/>");
            if (string.IsNullOrEmpty(css)) html.Append(h); else html.Append("<span style=\"").Append(css).Append("\">").Append(h).Append("</span>");
        }

        static void AddText(string contents)
        {
            string align, plain;
            string html = Markup(contents, out align, out plain);
            Doc.AddParagraph(html, nextStyle, indent, align, plain);
            nextStyle = 0;
        }

        // Table file written by the report: Table/Header/TitleName/Title and
        // Table/Record/RecordData/RecordUnit/Data.
        static string TableHtml(string path)
        {
            path = (path ?? "").Replace('\\', Path.DirectorySeparatorChar);
            XmlDocument x = new XmlDocument();
            try { x.Load(path); }
            catch (Exception e) { return "<p>[table " + Document.Escape(path) + ": " + Document.Escape(e.Message) + "]</p>"; }
            StringBuilder sb = new StringBuilder("<table>");
            XmlNodeList titles = x.SelectNodes("/Table/Header/TitleName/Title");
            if (titles != null && titles.Count > 0)
            {
                sb.Append("<tr>");
                foreach (XmlNode t in titles) sb.Append("<th>").Append(CellHtml(t.InnerText)).Append("</th>");
                sb.Append("</tr>");
            }
            XmlNodeList rows = x.SelectNodes("/Table/Record/RecordData/RecordUnit");
            if (rows != null)
                foreach (XmlNode r in rows)
                {
                    sb.Append("<tr>");
                    foreach (XmlNode d in r.SelectNodes("Data")) sb.Append("<td>").Append(CellHtml(d.InnerText)).Append("</td>");
                    sb.Append("</tr>");
                }
            return sb.Append("</table>").ToString();
        }

        static string CellHtml(string s)
        {
            string align, plain;
            return Markup(s, out align, out plain);
        }
    }
}
