/*
 * Loads string resources from .resources files in a DynaGen_Resources folder under the application
 * startup folder and turns keys into display text. The first read of INSTANCE picks a file from
 * WordControl.mCulture, copies its string entries into _strTable and keeps the resource set that
 * _K reads. ChangeLanguage swaps the manager and the resource set but leaves _strTable as first
 * loaded. _K returns the key itself when it is missing or the lookup fails, and turns a literal
 * backslash-n into a line break.
 */
using System;
using System.Text;
using System.IO;
using System.Resources;
using System.Collections;
using System.Globalization;
using CymeVio;

namespace CymeVio
{
    public class TC
    {
        /// <summary>
        /// These codes are compared with the culture string; any other value falls to the default
        /// branch and loads StringResources.us.
        /// </summary>
        public const string KR = "KR";
        public const string JP = "JP";
        public const string CH = "CH";
        public const string US = "US";
        public const string RUS = "RUS";
        /// <summary>
        /// One static font at 9 points, created with the type and shared by every caller.
        /// </summary>
        private static System.Drawing.Font _font = new System.Drawing.Font("맑은 고딕", 9f);

        private ResourceManager _resManager;
        private ResourceManager _resManagerEn;

        private Hashtable _strTable;
        private Hashtable _strTableEn;

        private Hashtable _notExistEngTable;
        private Hashtable _notExistLocTable;

        private CultureInfo _currentCultureInfo;
        private ResourceSet _currentResourceSet;

        /// <summary>
        /// Static, so it is set both by the first INSTANCE read and by every ChangeLanguage call.
        /// </summary>
        private static string _currentLanguage;

        public static string CurrentLanguage
        {
            get { return _currentLanguage; }
        }

        public static System.Drawing.Font Font
        {
            get { return _font; }
        }

        private static TC _instance;

        /// <summary>
        /// The instance is built on the first read and reused afterwards, so the startup culture is
        /// read only once.
        /// </summary>
        public static TC INSTANCE
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TC();
                    _instance._notExistEngTable = new Hashtable();
                    _instance._notExistLocTable = new Hashtable();

                    DirectoryInfo fi = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);

                    _instance._strTable = new Hashtable();
                    _instance._strTableEn = new Hashtable();

                    // The first load and ChangeLanguage both read the StringResources files from
                    // DynaGen_Resources.
                    string strResPath = fi.ToString() + "\\DynaGen_Resources\\";
                    // A file-based manager looks for baseName.resources inside strResPath rather
                    // than in assembly resources.
                    _instance._resManagerEn = System.Resources.ResourceManager.CreateFileBasedResourceManager("StringResources.en-US", strResPath, null);
                    string culture = WordControl.mCulture;

                    switch (culture)
                    {
                        case KR:
                            _instance._resManager = System.Resources.ResourceManager.CreateFileBasedResourceManager("StringResources.kr", strResPath, null);
                            break;
                        case JP:
                            _instance._resManager = System.Resources.ResourceManager.CreateFileBasedResourceManager("StringResources.jp", strResPath, null);
                            break;
                        case CH:
                            _instance._resManager = System.Resources.ResourceManager.CreateFileBasedResourceManager("StringResources.ch", strResPath, null);
                            break;
                        case RUS:
                            _instance._resManager = System.Resources.ResourceManager.CreateFileBasedResourceManager("StringResources.rus", strResPath, null);
                            break;
                        default:
                            _instance._resManager = System.Resources.ResourceManager.CreateFileBasedResourceManager("StringResources.us", strResPath, null);
                            break;
                    }

                    _currentLanguage = culture;

                    // The empty string gives the invariant culture, so GetResourceSet reads the
                    // neutral file (for example StringResources.kr.resources). createIfNotExists
                    // true loads it, and tryParents false disables any parent-culture fallback.
                    _instance._currentCultureInfo = new CultureInfo(string.Empty);
                    _instance._currentResourceSet = _instance._resManager.GetResourceSet(_instance._currentCultureInfo, true, false);

                    System.Collections.IDictionaryEnumerator enumerator = _instance._currentResourceSet.GetEnumerator();
                    enumerator.Reset();

                    // Only string values are copied; other resource types are skipped.
                    // Hashtable.Add would throw on a repeated key.
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Value.GetType() == typeof(System.String))
                        {
                            _instance._strTable.Add(enumerator.Key, enumerator.Value);
                        }
                    }
                }

                return _instance;
            }
        }

        private TC()
        {
        }

        /// <summary>
        /// The culture is not checked; unknown codes select the us file. _strTable keeps the
        /// strings loaded at startup.
        /// </summary>
        public void ChangeLanguage(string culture)
        {
            DirectoryInfo fi = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);

            string strResPath = fi.ToString() + "\\DynaGen_Resources\\";

            _currentLanguage = culture;

            switch (culture)
            {
                case KR:
                    _resManager = System.Resources.ResourceManager.CreateFileBasedResourceManager("StringResources.kr", strResPath, null);
                    break;
                case JP:
                    _resManager = System.Resources.ResourceManager.CreateFileBasedResourceManager("StringResources.jp", strResPath, null);
                    break;
                case CH:
                    _resManager = System.Resources.ResourceManager.CreateFileBasedResourceManager("StringResources.ch", strResPath, null);
                    break;
                case RUS:
                    _resManager = System.Resources.ResourceManager.CreateFileBasedResourceManager("StringResources.rus", strResPath, null);
                    break;
                default:
                    _resManager = System.Resources.ResourceManager.CreateFileBasedResourceManager("StringResources.us", strResPath, null);
                    break;
            }

            // Reuses the invariant culture set up by INSTANCE, so the neutral file of the newly
            // chosen base name is read.
            _currentResourceSet = _resManager.GetResourceSet(_instance._currentCultureInfo, true, false);
        }

        /// <summary>
        /// Example: for a key absent from the set, GetString returns null, Validate passes null
        /// through, and _K("ABC") returns "ABC". Any exception, such as a missing resource file,
        /// also yields the key.
        /// </summary>
        public static string _K(string key)
        {
            string strVal = string.Empty;

            try
            {
                strVal = Validate(INSTANCE._currentResourceSet.GetString(key));

                if (strVal == null)
                {
                    strVal = key;
                }
            }
            catch
            {
                strVal = key;
            }

            return strVal;
        }

        public void Close()
        {

        }

        /// <summary>
        /// Replaces the two characters backslash and n with a real newline, so "a\\nb" becomes "a",
        /// newline, "b"; null stays null.
        /// </summary>
        public static string Validate(string strVal)
        {
            if (strVal == null)
            {
                return null;
            }
            else
            {
                return strVal.Replace("\\n", "\n");
            }
        }
    }
}
