using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace GTS2D_adp
{
    /// <summary>A window part that re-reads its texts when the language changes (TM.LangAttach).</summary>
    public interface ObserverLanguage
    {
        void LangUpdate();
    }

    /// <summary>
    /// The string table. Texts are kept per language in the data files strings.&lt;lang&gt;.txt shipped
    /// inside GTS2D_adp (one "IDS_KEY=Text" line each; '#' starts a comment; "\n" in a text is a line
    /// break). A key missing from the current language is looked up in English; a key found nowhere
    /// comes back as it is (the code also passes plain text as a key).
    /// </summary>
    public partial class TM
    {
        static TM s_instance;
        static readonly Dictionary<string, Dictionary<string, string>> s_tables = new Dictionary<string, Dictionary<string, string>>();

        readonly List<ObserverLanguage> _observers = new List<ObserverLanguage>();
        Dictionary<string, string> _cur;
        Dictionary<string, string> _en;

        public static TM INSTANCE
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new TM();
                    s_instance._en = LoadTable("en");
                    s_instance.ChangeLanguage(DBAdapter.GetNationCode());
                }
                return s_instance;
            }
        }

        /// <summary>Code of the current language ("en", "kr", "jp", "ch", "tw").</summary>
        public string Language { get; private set; }

        public static string LanguageOf(EN_NATION_CODE code)
        {
            switch (code)
            {
                case EN_NATION_CODE.kr: return "kr";
                case EN_NATION_CODE.jp: return "jp";
                case EN_NATION_CODE.ch: return "ch";
                case EN_NATION_CODE.tw: return "tw";
                default: return "en";
            }
        }

        /// <summary>Takes the table of the language of a nation code (English where it has none).</summary>
        public void ChangeLanguage(EN_NATION_CODE code)
        {
            Language = LanguageOf(code);
            _cur = LoadTable(Language);
        }

        /// <summary>Tells every attached window part to apply the current language.</summary>
        public void LangNotify()
        {
            foreach (ObserverLanguage o in _observers.ToArray())
                if (_observers.Contains(o)) o.LangUpdate();
        }

        public void LangAttach(ObserverLanguage o) { if (o != null && !_observers.Contains(o)) _observers.Add(o); }
        public void LangDetach(ObserverLanguage o) { _observers.Remove(o); }

        static Dictionary<string, string> LoadTable(string lang)
        {
            Dictionary<string, string> t;
            lock (s_tables)
            {
                if (s_tables.TryGetValue(lang, out t)) return t;
                t = new Dictionary<string, string>(StringComparer.Ordinal);
                using (Stream s = typeof(TM).Assembly.GetManifestResourceStream("GTS2D_adp.strings." + lang + ".txt"))
                    if (s != null) Read(new StreamReader(s, Encoding.UTF8), t);
                s_tables[lang] = t;
            }
            return t;
        }

        static void Read(TextReader r, Dictionary<string, string> t)
        {
            string line;
            while ((line = r.ReadLine()) != null)
            {
                if (line.Length == 0 || line[0] == '#') continue;
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                t[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Replace("\\n", "\n");
            }
        }

        string Find(string key)
        {
            string text;
            if (_cur != null && _cur.TryGetValue(key, out text)) return text;
            if (_en != null && _en.TryGetValue(key, out text)) return text;
            return null;
        }

        /// <summary>The text of a key in the current language; an unknown key comes back as it is.</summary>
        public static string _LS(string key)
        {
            if (string.IsNullOrEmpty(key)) return key ?? string.Empty;
            return INSTANCE.Find(key) ?? key;
        }

        /// <summary>The text of key; where the table has none, the given default text.</summary>
        public static string _LS(string defaultText, string key)
        {
            if (!string.IsNullOrEmpty(key))
            {
                string text = INSTANCE.Find(key);
                if (text != null) return text;
            }
            return defaultText ?? key ?? string.Empty;
        }

        /// <summary>A symbol or short label (e.g. "Ks", "α"): translated where the table has it, else as it is.</summary>
        public static string _LSX(string text) { return _LS(text); }

        /// <summary>A plain text (item names like "Half sine"): translated where the table has it, else as it is.</summary>
        public static string _STR(string text) { return _LS(text); }

        // Keys named through nameof(TM.IDS_...).
        public const string IDS_NAME = "IDS_NAME";
        public const string IDS_KIND = "IDS_KIND";
        public const string IDS_ADD = "IDS_ADD";
        public const string IDS_MODIFY = "IDS_MODIFY";
        public const string IDS_DEL = "IDS_DEL";
        public const string IDS_CLOSE = "IDS_CLOSE";
        public const string IDS_DATABASE = "IDS_DATABASE";
        public const string IDS_CMD_ERR_SELECT_ITEM = "IDS_CMD_ERR_SELECT_ITEM";
        public const string IDS_CMD_GRP_OBJECT = "IDS_CMD_GRP_OBJECT";
        public const string IDS_CMD_SELECT_SHAPE = "IDS_CMD_SELECT_SHAPE";
        public const string IDS_CMD_UNSATFUNC = "IDS_CMD_UNSATFUNC";
        public const string IDS_CMD_UNSATFUNC_TYPE1 = "IDS_CMD_UNSATFUNC_TYPE1";
        public const string IDS_CMD_UNSATFUNC_TYPE2 = "IDS_CMD_UNSATFUNC_TYPE2";
        public const string IDS_CMD_UNSATFUNC_TYPE3 = "IDS_CMD_UNSATFUNC_TYPE3";
    }

    /// <summary>"IDS_X"._LS(): the same lookup as TM._LS.</summary>
    public static class TMExtension
    {
        public static string _LS(this string key) { return TM._LS(key); }
        public static string _LSX(this string text) { return TM._LSX(text); }
    }
}
