/*
 * A dialog that gathers selected faces, a boundary set name and a replacement-method property key,
 * checks them, and adds them to the open document's database through attrAdapter.AddRplc. The
 * constructor builds the designer controls, adds the property combo box in code, and then sets the
 * localized texts. The property key lives in _CurGmatlK and changes whenever the combo selection
 * changes, while the faces and the boundary set name are read only when Dlg2Data runs. Both OK and
 * Apply call Dlg2Data: OK closes the dialog after a successful add, Apply clears the face
 * selection and stays open, and any failure leaves the dialog unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public class ReplacementMethodDlg : SFormBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox groupBox1;
        private GTS2D_adp.SelectButton btnSelectSurface;
        private System.Windows.Forms.GroupBox groupBox2;
        private GTS2D_adp.EditAttr txtGMatl;
        private GTS2D_adp.ComboAttr cmbAttr;
        private GTS2D_adp.BndrSetComboBox cmbBndrSet;
        private System.Windows.Forms.Button btnBndrSet;
        private System.Windows.Forms.Label lblBndrSet;
        private System.Windows.Forms.Button btnAttribute;
        // 선택된 치환공법 특성 Key
        private uint _CurGmatlK;

        // 그룹형 선택버튼에서 선택된 KeyList
        List<uint> _lstSurfaceKey = new List<uint>();
        // 선택된 경계세트명
        string _strBndrName = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReplacementMethodDlg));
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSelectSurface = new GTS2D_adp.SelectButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnAttribute = new System.Windows.Forms.Button();
            this.txtGMatl = new GTS2D_adp.EditAttr();
            this.cmbBndrSet = new GTS2D_adp.BndrSetComboBox(this.components);
            this.btnBndrSet = new System.Windows.Forms.Button();
            this.lblBndrSet = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(222, 149);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 12;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(161, 149);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(100, 149);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(10, 149);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 9;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSelectSurface);
            this.groupBox1.Location = new System.Drawing.Point(10, 36);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(265, 50);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "면 선택";
            // 
            // btnSelectSurface
            // 
            this.btnSelectSurface.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectSurface.Checked = true;
            this.btnSelectSurface.GroupControl = null;
            this.btnSelectSurface.GroupMode = true;
            this.btnSelectSurface.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectSurface.Image")));
            this.btnSelectSurface.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectSurface.InActiveForm = true;
            this.btnSelectSurface.Location = new System.Drawing.Point(12, 16);
            this.btnSelectSurface.MultiSelectionMode = true;
            this.btnSelectSurface.Name = "btnSelectSurface";
            this.btnSelectSurface.OrgText = "";
            this.btnSelectSurface.SelectMode = true;
            this.btnSelectSurface.SelectType = GTS2D_adp.SelectType.FACE;
            this.btnSelectSurface.Size = new System.Drawing.Size(242, 25);
            this.btnSelectSurface.TabIndex = 5;
            this.btnSelectSurface.TabStop = true;
            this.btnSelectSurface.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectSurface.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectSurface.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnAttribute);
            this.groupBox2.Controls.Add(this.txtGMatl);
            this.groupBox2.Location = new System.Drawing.Point(10, 94);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(265, 49);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "치환공법 특성";
            // 
            // btnAttribute
            // 
            this.btnAttribute.Image = CymeVio.Properties.Resources.Attribute_16;
            this.btnAttribute.Location = new System.Drawing.Point(234, 18);
            this.btnAttribute.Name = "btnAttribute";
            this.btnAttribute.Size = new System.Drawing.Size(25, 23);
            this.btnAttribute.TabIndex = 13;
            this.btnAttribute.UseVisualStyleBackColor = true;
            this.btnAttribute.Click += new System.EventHandler(this.btnAttribute_Click);
            // 
            // txtGMatl
            // 
            this.txtGMatl.Location = new System.Drawing.Point(6, 20);
            this.txtGMatl.Name = "txtGMatl";
            this.txtGMatl.Size = new System.Drawing.Size(40, 21);
            this.txtGMatl.TabIndex = 7;
            this.txtGMatl.Text = "0";
            this.txtGMatl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbBndrSet
            // 
            this.cmbBndrSet.DisplayMember = "strValue";
            this.cmbBndrSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbBndrSet.DropDownHeight = 200;
            this.cmbBndrSet.FormattingEnabled = true;
            this.cmbBndrSet.IntegralHeight = false;
            this.cmbBndrSet.IsMeasuring = true;
            this.cmbBndrSet.ItemHeight = 12;
            this.cmbBndrSet.Location = new System.Drawing.Point(91, 9);
            this.cmbBndrSet.Margin = new System.Windows.Forms.Padding(0);
            this.cmbBndrSet.Name = "cmbBndrSet";
            this.cmbBndrSet.NewItemColor = System.Drawing.Color.DodgerBlue;
            this.cmbBndrSet.Size = new System.Drawing.Size(153, 18);
            this.cmbBndrSet.TabIndex = 2;
            this.cmbBndrSet.ValueMember = "Key";
            // 
            // btnBndrSet
            // 
            this.btnBndrSet.Image = CymeVio.Properties.Resources.Boundary_16;
            this.btnBndrSet.Location = new System.Drawing.Point(249, 7);
            this.btnBndrSet.Name = "btnBndrSet";
            this.btnBndrSet.Size = new System.Drawing.Size(26, 23);
            this.btnBndrSet.TabIndex = 3;
            this.btnBndrSet.UseVisualStyleBackColor = true;
            this.btnBndrSet.Click += new System.EventHandler(this.btnBndrSet_Click);
            // 
            // lblBndrSet
            // 
            this.lblBndrSet.Location = new System.Drawing.Point(8, 8);
            this.lblBndrSet.Name = "lblBndrSet";
            this.lblBndrSet.Size = new System.Drawing.Size(80, 20);
            this.lblBndrSet.TabIndex = 1;
            this.lblBndrSet.Text = "경계세트";
            this.lblBndrSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ReplacementMethodDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 181);
            this.Controls.Add(this.cmbBndrSet);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnBndrSet);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblBndrSet);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Name = "ReplacementMethodDlg";
            this.Text = "ReplacementMethodDlg";
            this.Load += new System.EventHandler(this.ReplacementMethodDlg_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #region 초기화
        /// <summary>
        /// The order matters. groupBox2 must exist before InitializeUserComponent adds cmbAttr to
        /// it, and ApplyLanguage runs last so the localized texts replace the designer texts.
        /// </summary>
        public ReplacementMethodDlg()
        {
            InitializeComponent();
            InitializeUserComponent();
            ApplyLanguage();
        }

        // 특성 콤보박스 생성
        public void InitializeUserComponent()
        {
            components = new System.ComponentModel.Container();

            // Built in code rather than in InitializeComponent and placed in groupBox2 next to
            // txtGMatl. Its SelectedIndexChanged handler keeps _CurGmatlK current.
            this.cmbAttr = new ComboAttr(this.components);
            this.cmbAttr.DisplayMember = "strValue";
            this.cmbAttr.DropDownHeight = 200;
            this.cmbAttr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttr.FormattingEnabled = true;
            this.cmbAttr.IntegralHeight = false;
            this.cmbAttr.IsMeasuring = true;
            this.cmbAttr.Location = new System.Drawing.Point(52, 20);
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.Size = new System.Drawing.Size(172, 20);
            this.cmbAttr.TabIndex = 1;
            this.cmbAttr.ValueMember = "Key";
            this.cmbAttr.SelectedIndexChanged += new System.EventHandler(this.cmbAttr_SelectedIndexChanged);

            this.groupBox2.SuspendLayout();
            this.SuspendLayout();

            this.groupBox2.Controls.Add(this.cmbAttr);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // 현메서드 위치 Localization
        protected override void ApplyLanguage()
        {
            this.lblBndrSet.Text = TM._LS("IDS_BOUNDARY_SET");
            this.groupBox1.Text = TM._LS("IDS_CMD_SELECT_SURFACE");
            this.groupBox2.Text = TM._LS("IDS_SWX_CMD_REPLACEMENT_METHOD_SPECIFICITY");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.btnSelectSurface.Text = TM._LS("IDS_CMD_SELECT_SURFACE");
            this.Text = TM._LS("IDS_SWX_CMD_REPLCEMENT_DEFINE");
        }
        #endregion
        #region 오버라이드
        public override void Data2Dlg()
        {
        }
        // return true: 메서드 실행, false: 메서드 종료
        public override bool Dlg2Data()
        {
            // 면 선택
            _lstSurfaceKey = this.btnSelectSurface.GetSelectedKeyList();

            // 경계조건 이름
            _strBndrName = this.cmbBndrSet.Text;

            // 입력 검사
            if (CheckData() == false) return false;

            // DB에 추가
            DBAdapter db = DBAdapter.GetDocPoint();

            // A missing database connection returns false with no message, so the dialog stays
            // open.
            if (!db.isConnectDB()) return false;

            // A failed add also returns false, so Apply keeps the face selection and OK does not
            // close.
            if (db.attrAdapter.AddRplc(_lstSurfaceKey, _CurGmatlK, _strBndrName) == false) return false;

            return true;
        }
        #endregion
        #region 사용자 메서드
        // 리셋
        private void Reset()
        {
            // Clears only the face selection. The boundary set name and the chosen property stay
            // for the next add.
            this.btnSelectSurface.DeselectSelectedKeys();
        }
        // 면선택버튼에서 선택된 Key가 존재하도록
        // 경계세트이름 입력되어 있도록
        private bool CheckData()
        {
            // 선택된 Key 수
            if (this._lstSurfaceKey.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_SWX_CMD_REPLACEMENT_NO_SELECT"), DBAdapter.GetProductName());
                return false;
            }
            // A name made only of spaces is rejected. For example, "  " trims to "" and the
            // NO_BNDR message is shown.
            if (this._strBndrName.Trim() == "")
            {
                MessageBox.Show(TM._LS("IDS_SWX_CMD_REPLACEMENT_NO_BNDR"), DBAdapter.GetProductName());
                return false;
            }
            // The checks run in a fixed order, faces first, then boundary set, then property, so
            // only the first missing input is reported.
            if (this._CurGmatlK == 0)
            {
                MessageBox.Show(TM._LS("IDS_SWX_CMD_REPLACEMENT_NO_PROP"), DBAdapter.GetProductName());
                return false;
            }


            return true;
        }

        #endregion
        #region 이벤트 처리
        // 로드
        private void ReplacementMethodDlg_Load(object sender, EventArgs e)
        {
            // Pairs the key edit box and the property combo with each other, then limits the combo
            // to GMAT attributes of the REP_MAT model before the boundary set combo is filled.
            txtGMatl.SetCombo(cmbAttr);
            cmbAttr.SetEdit(txtGMatl);

            cmbAttr.ChangeAttrType(GTS2D_adp.ATTRTYPE.GMAT);
            List<D_GMAT_MODEL> lstGeoModel = new List<D_GMAT_MODEL>();
            lstGeoModel.Add(D_GMAT_MODEL.REP_MAT);
            cmbAttr.ChangeGmatType(lstGeoModel);
            cmbBndrSet.Initialize();
        }
        // 특성
        private void btnAttribute_Click(object sender, EventArgs e)
        {
            // Opens the ground material command with this dialog as owner, so the user can define
            // the properties listed in cmbAttr.
            CommandHandler.OnPrivateCommand(this, "GROUNDMATERIAL", MLib.MFormBaseInitPos.TOPLEFT, null, null);
        }
        // 경계세트
        private void btnBndrSet_Click(object sender, EventArgs e)
        {
            BoundarySet boundarySet = new BoundarySet();
            boundarySet.SetInitPos(MLib.MFormBaseInitPos.TOPLEFT, 0, 0, false);
            boundarySet.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after the user closes it.
            boundarySet.Dispose();
        }
        // 적용
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (Dlg2Data() == false) return;
            // Runs only after a successful add, so the next set of faces can be picked while the
            // dialog stays open.
            Reset();
        }
        // 닫기
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        // 리셋
        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }
        // 확인
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data() == false) return;
            Close();
        }

        private void cmbAttr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the key of the selected property for CheckData and AddRplc.
            _CurGmatlK = cmbAttr.GetCurSelKey();
        }
        // Handles F1 key
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            // Help opens only when a document is connected and it has a main form. Otherwise F1
            // does nothing.
            if (!db.isConnectDB()) return;

            FormMainBase formMain = db.CtrlManager.FormMain;
            if (formMain != null) formMain.ExecuteOnlineHelp(sender, hlpevent);
        }
        #endregion
    }
}
