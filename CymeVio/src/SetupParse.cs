/*
 * Reads a setup string made of bracketed blocks such as [DRG_TXT_PROPERTY
 * ...]...[/DRG_TXT_PROPERTY]. It turns their space-separated KEY=VALUE attributes into one
 * GEN_SETUP per text kind plus two shared settings. The parsing constructor runs Property_Parse
 * for eight block kinds in a fixed order. Each run starts from defaults, scans every block of its
 * kind, and stores the result in that kind's field. The apply-all flag and table style are static,
 * so they are shared by every instance and hold whatever the most recent parse left; callers read
 * all results through get-only properties.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using WordControl;
namespace CymeVio
{
    //GARDENOR3D Word parse용
    class SetupParse
    {
        /// <summary>
        /// Static, so a parse in any instance changes what setupApplyAll returns in every other
        /// instance. The parsing constructor resets it to true first.
        /// </summary>
        private static bool         bSetupApplyAll = true;
        /// <summary>
        /// Static like bSetupApplyAll. It keeps 0 unless a STYLE= attribute is parsed after the
        /// TBLSTYLE pass resets it.
        /// </summary>
        private static int          iTblStyle = 0;
        /// <summary>
        /// GEN_SETUP is a struct, since Property_Parse fills a local one field by field without
        /// new. These fields therefore hold values, and the properties below return copies.
        /// </summary>
        private GEN_SETUP txtFont;
        private GEN_SETUP imgCapFont;
        private GEN_SETUP tblCapFont;
        private GEN_SETUP tblHeaderFont;
        private GEN_SETUP tblCellFont;
        private GEN_SETUP footerFont;

        /// <summary>
        /// Leaves the six GEN_SETUP fields at their default values and the static settings as the
        /// last parse left them.
        /// </summary>
        public SetupParse()
        {
        }
        public SetupParse(String sXmlContents)
        {
            bSetupApplyAll = true;
            iTblStyle = 0;
            txtFont = new GEN_SETUP();
            imgCapFont = new GEN_SETUP();
            tblCapFont = new GEN_SETUP();
            tblHeaderFont = new GEN_SETUP();
            tblCellFont = new GEN_SETUP();
            footerFont = new GEN_SETUP();

            // Order matters for the statics. The TBLSTYLE pass resets iTblStyle to 0, so a STYLE=
            // found in the APPLY, TXT or IMGCAP blocks is lost, while one in a later block
            // overrides it. The APPLY pass resets the flag to true first, and later blocks may
            // still change it.
            this.Property_Parse(ref sXmlContents, "APPLY");
            this.Property_Parse(ref sXmlContents, "TXT");
            this.Property_Parse(ref sXmlContents, "IMGCAP");
            this.Property_Parse(ref sXmlContents, "TBLSTYLE");
            this.Property_Parse(ref sXmlContents, "TBLCAP");
            this.Property_Parse(ref sXmlContents, "TBLHEAD");
            this.Property_Parse(ref sXmlContents, "TBLCELL");
            this.Property_Parse(ref sXmlContents, "FOOTER");

        }

        /// <summary>
        /// Does not read sXmlContents; it only sets the shared apply-all flag back to true.
        /// </summary>
        public void SetupApplyAll_Parse(ref String sXmlContents)
        {
            bSetupApplyAll = true;
        }

        private void Property_Parse(ref String sXmlContents, String kindTag)
        {
            String sTag_Start = string.Empty;
            String sTag_Stop = string.Empty;
            // These defaults are what gets stored for a kind whose block is missing or lacks a
            // key; for example, iColor stays -1 without COLOR=.
            GEN_SETUP setupData;
            setupData.sFontName = string.Empty;
            setupData.iSize = 0;
            setupData.bBold = false;
            setupData.bItalic = false;
            setupData.iUnderline = 0;
            setupData.iColor = -1;
            setupData.sAlign = string.Empty;
            setupData.sPos = string.Empty;
            setupData.iShapeColor = -1;
            setupData.bRepeat = true; //true는 1, false는 0

            // Picks the start and stop tags for the kind. The start tag has no closing bracket
            // because the attributes follow it up to the first ']'.
            switch (kindTag.ToUpper())
            {
                case "APPLY":
                    sTag_Start = "[DRG_SETUP";
                    sTag_Stop = "[/DRG_SETUP]";
                    bSetupApplyAll = true;
                    break;
                case "TXT":
                    sTag_Start = "[DRG_TXT_PROPERTY";
                    sTag_Stop = "[/DRG_TXT_PROPERTY]";
                    break;
                case "IMGCAP":
                    sTag_Start = "[DRG_IMGCAP_PROPERTY";
                    sTag_Stop = "[/DRG_IMGCAP_PROPERTY]";
                    break;
                case "TBLSTYLE":
                    sTag_Start = "[DRG_TBLSTYLE_PROPERTY";
                    sTag_Stop = "[/DRG_TBLSTYLE_PROPERTY]";
                    iTblStyle = 0;  //table없는 기본 style
                    break;
                case "TBLCAP":
                    sTag_Start = "[DRG_TBLCAP_PROPERTY";
                    sTag_Stop = "[/DRG_TBLCAP_PROPERTY]";
                    break;
                case "TBLHEAD":
                    sTag_Start = "[DRG_TBLHEAD_PROPERTY";
                    sTag_Stop = "[/DRG_TBLHEAD_PROPERTY]";
                    break;
                case "TBLCELL":
                    sTag_Start = "[DRG_TBLCELL_PROPERTY";
                    sTag_Stop = "[/DRG_TBLCELL_PROPERTY]";
                    break;
                case "FOOTER":
                    sTag_Start = "[DRG_FOOTER_PROPERTY";
                    sTag_Stop = "[/DRG_FOOTER_PROPERTY]";
                    break;
            }

            String[] startSeparator = { sTag_Start };
            // Splitting on the start tag leaves one piece per block, plus any text before the
            // first tag. For "[DRG_TXT_PROPERTY FAMILY=My*Font SIZE=10]Hello[/DRG_TXT_PROPERTY]"
            // the piece is " FAMILY=My*Font SIZE=10]Hello[/DRG_TXT_PROPERTY]".
            String[] pieces = sXmlContents.Split(startSeparator, System.StringSplitOptions.RemoveEmptyEntries);
            foreach (String s_element in pieces)
            {
                // Pieces without the stop tag, such as plain text between blocks, are skipped.
                if (s_element.Contains(sTag_Stop))
                {
                    String[] stopSeparator = { sTag_Stop };
                    String[] blockParts = s_element.Split(stopSeparator, System.StringSplitOptions.RemoveEmptyEntries);
                    // Text before the stop tag, which is " FAMILY=My*Font SIZE=10]Hello" in the
                    // example.
                    String s = blockParts[0];
                    String[] bracketSeparator = { "]" };
                    // Everything before the first ']' is the attribute list, here " FAMILY=My*Font
                    // SIZE=10", which is then split on spaces into tokens. A value cannot contain
                    // a space, so FAMILY values write spaces as '*' and the Replace below turns
                    // them back.
                    String[] attrParts = s.Split(bracketSeparator, System.StringSplitOptions.None);
                    String[] spaceSeparator = { " " };
                    // Every key is checked in every kind of block, so a STYLE= inside a TXT block
                    // also changes iTblStyle. Matching uses Contains on the uppercased token, and
                    // the value starts right after the key's length, so the key must begin the
                    // token. If a key occurs in several tokens or blocks, the last one wins.
                    String[] tokens = attrParts[0].Split(spaceSeparator, System.StringSplitOptions.RemoveEmptyEntries);

                    //property parse
                    if (attrParts[0].ToUpper().Contains("APPLYALL="))
                    {
                        for (int ii = 0; ii < tokens.Length; ii++)
                        {
                            if (tokens[ii].ToUpper().Contains("APPLYALL="))
                            {
                                // Only the text TRUE, in any letter case, gives true; any other
                                // value, such as APPLYALL=yes, gives false. BOLD, ITALIC and
                                // REPEAT follow the same rule.
                                bSetupApplyAll = (tokens[ii].ToUpper().Substring("APPLYALL=".Length).Equals("TRUE")) ? true : false;
                            }
                        }
                    }
                    if (attrParts[0].ToUpper().Contains("STYLE="))
                    {
                        for (int ii = 0; ii < tokens.Length; ii++)
                        {
                            if (tokens[ii].ToUpper().Contains("STYLE="))
                            {
                                // Int32.Parse throws FormatException for a non-numeric value such
                                // as STYLE=abc, and the exception leaves the constructor. SIZE,
                                // UNDERLINE, COLOR and SHAPE are parsed the same way.
                                iTblStyle = Int32.Parse(tokens[ii].ToUpper().Substring("STYLE=".Length));
                            }
                        }
                    }
                    if (attrParts[0].ToUpper().Contains("FAMILY="))
                    {
                        for (int ii = 0; ii < tokens.Length; ii++)
                        {
                            if (tokens[ii].ToUpper().Contains("FAMILY="))
                            {
                                // The value comes from the uppercased token, so FAMILY=My*Font is
                                // stored as "MY FONT". ALIGN and POS values are uppercased too.
                                setupData.sFontName = tokens[ii].ToUpper().Substring("FAMILY=".Length);
                                setupData.sFontName = setupData.sFontName.Replace("*", " ");
                            }
                        }
                    }
                    if (attrParts[0].ToUpper().Contains("SIZE="))
                    {
                        for (int ii = 0; ii < tokens.Length; ii++)
                        {
                            if (tokens[ii].ToUpper().Contains("SIZE="))
                            {
                                setupData.iSize = Int32.Parse(tokens[ii].ToUpper().Substring("SIZE=".Length));
                            }
                        }
                    }
                    if (attrParts[0].ToUpper().Contains("BOLD="))
                    {
                        for (int ii = 0; ii < tokens.Length; ii++)
                        {
                            if (tokens[ii].ToUpper().Contains("BOLD="))
                            {
                                setupData.bBold = (tokens[ii].ToUpper().Substring("BOLD=".Length).Equals("TRUE")) ? true : false;
                            }
                        }
                    }
                    if (attrParts[0].ToUpper().Contains("ITALIC="))
                    {
                        for (int ii = 0; ii < tokens.Length; ii++)
                        {
                            if (tokens[ii].ToUpper().Contains("ITALIC="))
                            {
                                setupData.bItalic = (tokens[ii].ToUpper().Substring("ITALIC=".Length).Equals("TRUE")) ? true : false;
                            }
                        }
                    }
                    if (attrParts[0].ToUpper().Contains("UNDERLINE="))
                    {
                        for (int ii = 0; ii < tokens.Length; ii++)
                        {
                            if (tokens[ii].ToUpper().Contains("UNDERLINE="))
                            {
                                setupData.iUnderline = Int32.Parse(tokens[ii].ToUpper().Substring("UNDERLINE=".Length));
                            }
                        }
                    }
                    if (attrParts[0].ToUpper().Contains("COLOR="))
                    {
                        for (int ii = 0; ii < tokens.Length; ii++)
                        {
                            if (tokens[ii].ToUpper().Contains("COLOR="))
                            {
                                setupData.iColor = Int32.Parse(tokens[ii].ToUpper().Substring("COLOR=".Length));
                            }
                        }
                    }
                    if (attrParts[0].ToUpper().Contains("ALIGN="))
                    {
                        for (int ii = 0; ii < tokens.Length; ii++)
                        {
                            if (tokens[ii].ToUpper().Contains("ALIGN="))
                            {
                                setupData.sAlign = tokens[ii].ToUpper().Substring("ALIGN=".Length);
                            }
                        }
                    }
                    if (attrParts[0].ToUpper().Contains("POS="))
                    {
                        for (int ii = 0; ii < tokens.Length; ii++)
                        {
                            if (tokens[ii].ToUpper().Contains("POS="))
                            {
                                setupData.sPos = tokens[ii].ToUpper().Substring("POS=".Length);
                            }
                        }
                    }
                    if (attrParts[0].ToUpper().Contains("SHAPE="))
                    {
                        for (int ii = 0; ii < tokens.Length; ii++)
                        {
                            if (tokens[ii].ToUpper().Contains("SHAPE="))
                            {
                                setupData.iShapeColor = Int32.Parse(tokens[ii].ToUpper().Substring("SHAPE=".Length));
                            }
                        }
                    }
                    if (attrParts[0].ToUpper().Contains("REPEAT="))
                    {
                        for (int ii = 0; ii < tokens.Length; ii++)
                        {
                            if (tokens[ii].ToUpper().Contains("REPEAT="))
                            {
                                setupData.bRepeat = (tokens[ii].ToUpper().Substring("REPEAT=".Length).Equals("TRUE")) ? true : false;
                            }
                        }
                    }
                }
            }
            // Only the six font kinds store setupData. The APPLY and TBLSTYLE passes affect only
            // the static settings, and the setupData they build is dropped.
            switch (kindTag.ToUpper())
            {
                case "TXT":
                    txtFont = setupData;
                    break;
                case "IMGCAP":
                    imgCapFont = setupData;
                    break;
                case "TBLCAP":
                    tblCapFont = setupData;
                    break;
                case "TBLHEAD":
                    tblHeaderFont = setupData;
                    break;
                case "TBLCELL":
                    tblCellFont = setupData;
                    break;
                case "FOOTER":
                    footerFont = setupData;
                    break;
            }
        }


        /// <summary>
        /// Reads the static value, so it reflects the most recent parse by any instance.
        /// </summary>
        public bool setupApplyAll
        {
            get
            {
                return bSetupApplyAll;
            }
        }
        public int tableStyle
        {
            get
            {
                return iTblStyle;
            }
        }
        /// <summary>
        /// Returns a copy of the struct; changing the copy does not change this parser's stored
        /// setting.
        /// </summary>
        public GEN_SETUP txtProperty
        {
            get
            {
                return txtFont;
            }
        }
        public GEN_SETUP imgCapProperty
        {
            get
            {
                return imgCapFont;
            }
        }
        public GEN_SETUP tblCapProperty
        {
            get
            {
                return tblCapFont;
            }
        }
        public GEN_SETUP tblHeaderProperty
        {
            get
            {
                return tblHeaderFont;
            }
        }
        public GEN_SETUP tblCellProperty
        {
            get
            {
                return tblCellFont;
            }
        }
        public GEN_SETUP footerProperty
        {
            get
            {
                return footerFont;
            }
        }
	}
}
