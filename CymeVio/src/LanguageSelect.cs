/*
 * Dialog that lets the user pick the UI language from the resource files found in the
 * application's Resources folder. The constructor fills the static strCurLang from the database
 * nation code unless a language was already chosen. OnLoad then lists one combo entry per
 * recognized resource file and preselects the current language. OK maps the chosen entry back to a
 * nation code, passes it to TM.INSTANCE.ChangeLanguage, closes all MFormBase forms and calls
 * LangNotify.
 */
using System;
using System.Windows.Forms;
using MLib;
using GTS2D_adp;
using gdbAdapter;
using System.IO;

namespace CymeVio {
    public class LanguageSelect : GTS2D_adp.SFormBase {
        private System.ComponentModel.IContainer components = null;
        private Button btnClose;
        private Button btnOK;
        private ComboBox cmbLanguage;

        /// <summary>
        /// Two-letter language code shared by all instances (kr, jp, ch, us or tw). Once set, it
        /// lasts for the process, so later dialogs skip the database lookup in SetNationCode.
        /// </summary>
        public static string strCurLang = string.Empty;
        /// <summary>
        /// SetNationCode must run before OnLoad, which compares each file's code with strCurLang to
        /// pick the preselected item.
        /// </summary>
        public LanguageSelect() {
            InitializeComponent();
            SetNationCode();
            ApplyLanguage();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(84, 50);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(64, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Clicked);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(13, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(66, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Clicked);
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(12, 12);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(136, 20);
            this.cmbLanguage.TabIndex = 8;
            // 
            // LanguageSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(160, 85);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Name = "LanguageSelect";
            this.Text = "언어 설정";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Replaces the fixed texts set in InitializeComponent with localized strings, so it must
        /// run after the controls are created.
        /// </summary>
        protected override void ApplyLanguage() {
            btnClose.Text = TM._LS("IDS_CANCEL");
            btnOK.Text = TM._LS("IDS_OK");
            Text = TM._LS("IDS_CMD_LANGSEL");
        }

        void SetNationCode() {
            // A language chosen earlier in this process takes precedence over the database nation
            // code.
            if (strCurLang != string.Empty) return;
            EN_NATION_CODE nationCode = DBAdapter.GetNationCode();
            switch (nationCode) {
                case EN_NATION_CODE.ENC_KO:
                    strCurLang = "kr";
                    break;
                case EN_NATION_CODE.ENC_JP:
                    strCurLang = "jp";
                    break;
                case EN_NATION_CODE.ENC_CN:
                    strCurLang = "ch";
                    break;
                case EN_NATION_CODE.ENC_EN:
                    strCurLang = "us";
                    break;
                case EN_NATION_CODE.ENC_TW:
                    strCurLang = "tw";
                    break;
                // Unrecognized nation codes fall back to Korean.
                default: 
                    strCurLang = "kr";
                    break;
            }
        }

        void OnLoad(object sender, EventArgs e) {
            string strPath = Application.StartupPath;
            strPath += "\\Resources\\";
            DirectoryInfo di = new DirectoryInfo(strPath);
            FileInfo[] fis = di.GetFiles("*.resources");
            foreach (FileInfo fi in fis) {
                // Reads the two characters at offset 15 of the file name as the language code, so
                // resource file names need at least 17 characters.
                string strLang = fi.Name.Substring(15, 2);
                EN_NATION_CODE nationCode = DBAdapter.GetNationCode();
                switch (strLang) {
                    case "kr":
                        cmbLanguage.Items.Add(TM._LS("IDS_CMD_LANGSEL_KR"));
                        // Selects the item just added when it matches the current language; with
                        // strCurLang "jp" and files kr then jp, index 1 ends up selected.
                        if (strLang == strCurLang) cmbLanguage.SelectedIndex = cmbLanguage.Items.Count - 1;
                        break;
                    case "jp":
                        cmbLanguage.Items.Add(TM._LS("IDS_CMD_LANGSEL_JP"));
                        if (strLang == strCurLang) cmbLanguage.SelectedIndex = cmbLanguage.Items.Count - 1;
                        break;
                    case "ch":
                        cmbLanguage.Items.Add(TM._LS("IDS_CMD_LANGSEL_CH"));
                        if (strLang == strCurLang) cmbLanguage.SelectedIndex = cmbLanguage.Items.Count - 1;
                        break;
                    case "us":
                        cmbLanguage.Items.Add(TM._LS("IDS_CMD_LANGSEL_EN"));
                        if (strLang == strCurLang) cmbLanguage.SelectedIndex = cmbLanguage.Items.Count - 1;
                        break;
                    case "tw": 
                        cmbLanguage.Items.Add(TM._LS("IDS_CMD_LANGSEL_TW"));
                        if (strLang == strCurLang) cmbLanguage.SelectedIndex = cmbLanguage.Items.Count - 1;
                        break;
                    // Files with any other code add no item.
                    default: continue;
                }
            }
            // When no listed file matched the current language, the first entry is selected.
            if (cmbLanguage.SelectedIndex < 0) cmbLanguage.SelectedIndex = 0;
        }

        void btnOK_Clicked(object sender, EventArgs e) {
            // The combo holds only display text, so the choice is recovered by comparing it with
            // the same localized strings OnLoad added.
            string strLang = cmbLanguage.Text;
            // If no string matches, the database nation code and the existing strCurLang are kept.
            EN_NATION_CODE nationCode = DBAdapter.GetNationCode();
            if (strLang == TM._LS("IDS_CMD_LANGSEL_KR")) {
                nationCode = EN_NATION_CODE.ENC_KO;
                strCurLang = "kr";
            } else if (strLang == TM._LS("IDS_CMD_LANGSEL_JP")) {
                nationCode = EN_NATION_CODE.ENC_JP;
                strCurLang = "jp";
            } else if (strLang == TM._LS("IDS_CMD_LANGSEL_CH")) {
                nationCode = EN_NATION_CODE.ENC_CN;
                strCurLang = "ch";
            } else if (strLang == TM._LS("IDS_CMD_LANGSEL_EN")) {
                nationCode = EN_NATION_CODE.ENC_EN;
                strCurLang = "us";
            } else if (strLang == TM._LS("IDS_CMD_LANGSEL_TW")) {
                nationCode = EN_NATION_CODE.ENC_TW;
                strCurLang = "tw";
            }
            // strCurLang is already updated at this point, so the next LanguageSelect preselects
            // this choice without a database lookup.
            TM.INSTANCE.ChangeLanguage(nationCode);
            MFormBase.CloseAllForm();
            TM.INSTANCE.LangNotify();
            // Setting DialogResult closes the dialog when it was shown with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// btnClose already carries DialogResult.Cancel from the designer; the explicit Close also
        /// ends the form when it was shown without ShowDialog.
        /// </summary>
        void btnCancel_Clicked(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
