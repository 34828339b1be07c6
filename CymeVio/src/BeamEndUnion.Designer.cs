namespace CymeVio
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using CymeVio.Properties;

    public class BeamEndUnion : LFormBase
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BeamEndUnion));
            this.grpObject = new System.Windows.Forms.GroupBox();
            this.btnSelectObjects = new GTS2D_adp.SelectButton();
            this.btnBndrSet = new System.Windows.Forms.Button();
            this.lblBndrSet = new System.Windows.Forms.Label();
            this.grpDOF = new System.Windows.Forms.GroupBox();
            this.radioFF = new System.Windows.Forms.RadioButton();
            this.radioFP = new System.Windows.Forms.RadioButton();
            this.radioPF = new System.Windows.Forms.RadioButton();
            this.radioPP = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.grpObject.SuspendLayout();
            this.grpDOF.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpObject
            // 
            this.grpObject.Controls.Add(this.btnSelectObjects);
            this.grpObject.Location = new System.Drawing.Point(12, 35);
            this.grpObject.Name = "grpObject";
            this.grpObject.Size = new System.Drawing.Size(269, 50);
            this.grpObject.TabIndex = 3;
            this.grpObject.TabStop = false;
            this.grpObject.Text = "객체선택";
            // 
            // btnSelectObjects
            // 
            this.btnSelectObjects.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectObjects.Checked = true;
            this.btnSelectObjects.GroupControl = null;
            this.btnSelectObjects.GroupMode = true;
            this.btnSelectObjects.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectObjects.Image")));
            this.btnSelectObjects.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectObjects.InActiveForm = true;
            this.btnSelectObjects.Location = new System.Drawing.Point(6, 22);
            this.btnSelectObjects.MultiSelectionMode = true;
            this.btnSelectObjects.Name = "btnSelectObjects";
            this.btnSelectObjects.OrgText = "";
            this.btnSelectObjects.SelectMode = true;
            this.btnSelectObjects.SelectType = GTS2D_adp.SelectType.Info;
            this.btnSelectObjects.Size = new System.Drawing.Size(257, 20);
            this.btnSelectObjects.TabIndex = 3;
            this.btnSelectObjects.TabStop = true;
            this.btnSelectObjects.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectObjects.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectObjects.UseVisualStyleBackColor = true;
            // 
            // btnBndrSet
            // 
            this.btnBndrSet.Image = global::CymeVio.Properties.Resources.Boundary_16;
            this.btnBndrSet.Location = new System.Drawing.Point(255, 7);
            this.btnBndrSet.Name = "btnBndrSet";
            this.btnBndrSet.Size = new System.Drawing.Size(26, 23);
            this.btnBndrSet.TabIndex = 2;
            this.btnBndrSet.UseVisualStyleBackColor = true;
            this.btnBndrSet.Click += new System.EventHandler(this.btnBndrSet_Click);
            // 
            // lblBndrSet
            // 
            this.lblBndrSet.Location = new System.Drawing.Point(12, 9);
            this.lblBndrSet.Name = "lblBndrSet";
            this.lblBndrSet.Size = new System.Drawing.Size(59, 20);
            this.lblBndrSet.TabIndex = 0;
            this.lblBndrSet.Text = "경계세트";
            this.lblBndrSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpDOF
            // 
            this.grpDOF.Controls.Add(this.radioFF);
            this.grpDOF.Controls.Add(this.radioFP);
            this.grpDOF.Controls.Add(this.radioPF);
            this.grpDOF.Controls.Add(this.radioPP);
            this.grpDOF.Location = new System.Drawing.Point(12, 95);
            this.grpDOF.Name = "grpDOF";
            this.grpDOF.Size = new System.Drawing.Size(269, 82);
            this.grpDOF.TabIndex = 4;
            this.grpDOF.TabStop = false;
            this.grpDOF.Text = "단부결합조건";
            // 
            // radioFF
            // 
            this.radioFF.AutoSize = true;
            this.radioFF.Location = new System.Drawing.Point(151, 51);
            this.radioFF.Name = "radioFF";
            this.radioFF.Size = new System.Drawing.Size(85, 16);
            this.radioFF.TabIndex = 3;
            this.radioFF.Text = "고정 - 고정";
            this.radioFF.UseVisualStyleBackColor = true;
            // 
            // radioFP
            // 
            this.radioFP.AutoSize = true;
            this.radioFP.Location = new System.Drawing.Point(27, 51);
            this.radioFP.Name = "radioFP";
            this.radioFP.Size = new System.Drawing.Size(73, 16);
            this.radioFP.TabIndex = 2;
            this.radioFP.TabStop = true;
            this.radioFP.Text = "고정 - 핀";
            this.radioFP.UseVisualStyleBackColor = true;
            // 
            // radioPF
            // 
            this.radioPF.AutoSize = true;
            this.radioPF.Location = new System.Drawing.Point(151, 24);
            this.radioPF.Name = "radioPF";
            this.radioPF.Size = new System.Drawing.Size(73, 16);
            this.radioPF.TabIndex = 1;
            this.radioPF.TabStop = true;
            this.radioPF.Text = "핀 - 고정";
            this.radioPF.UseVisualStyleBackColor = true;
            // 
            // radioPP
            // 
            this.radioPP.AutoSize = true;
            this.radioPP.Checked = true;
            this.radioPP.Location = new System.Drawing.Point(27, 24);
            this.radioPP.Name = "radioPP";
            this.radioPP.Size = new System.Drawing.Size(61, 16);
            this.radioPP.TabIndex = 0;
            this.radioPP.TabStop = true;
            this.radioPP.Text = "핀 - 핀";
            this.radioPP.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(163, 185);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(102, 185);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(43, 185);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(12, 185);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 5;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(224, 185);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // BeamEndRelease
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 220);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.grpDOF);
            this.Controls.Add(this.btnBndrSet);
            this.Controls.Add(this.lblBndrSet);
            this.Controls.Add(this.grpObject);
            this.Name = "BeamEndRelease";
            this.Text = "보요소의 단부결합";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpObject.ResumeLayout(false);
            this.grpDOF.ResumeLayout(false);
            this.grpDOF.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion      

        public BeamEndUnion()
        {
            InitializeComponent();

            ApplyLanguage();
       
            SetPreviewType(gdbAdapter.D_LABEL._BEUN);
            
            InitCustomComponent();
            InitHandler();
        }

        // 다국어 지원
        protected override void ApplyLanguage()
        {
            this.grpObject.Text = GTS2D_adp.TM._LS("IDS_SELECT_OBJECT");
            this.lblBndrSet.Text = GTS2D_adp.TM._LS("IDS_BOUNDARY_SET");
            this.grpDOF.Text = GTS2D_adp.TM._LS("IDS_CMD_BEAM_END_CONDITION");

            this.btnClose.Text = GTS2D_adp.TM._LS("IDS_CLOSE");
            this.btnOK.Text = GTS2D_adp.TM._LS("IDS_OK");
            this.btnApply.Text = GTS2D_adp.TM._LS("IDS_APPLY");
            this.btnSelectObjects.Text = GTS2D_adp.TM._LS("IDS_SELECT_OBJECT");

            this.radioFF.Text = GTS2D_adp.TM._LS("IDS_CMD_BEAM_END_FIXFIX");
            this.radioFP.Text = GTS2D_adp.TM._LS("IDS_CMD_BEAM_END_FIXPIN");
            this.radioPF.Text = GTS2D_adp.TM._LS("IDS_CMD_BEAM_END_PINFIX");
            this.radioPP.Text = GTS2D_adp.TM._LS("IDS_CMD_BEAM_END_PINPIN");
            this.Text = GTS2D_adp.TM._LS("IDS_CMD_BEAM_END_RELEASE");
        }

        public override void InitCtrls()
        {
            this.radioPP.Checked = true;

            UpdateSelectButtonState();        
        }

        private void UpdateSelectButtonState()
        {
            this.btnSelectObjects.SelectType = GTS2D_adp.SelectType.ElemSingle;
        }

        public override bool Dlg2Data()
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();

            if (db.isConnectDB() == false)
            {
                return false;
            }

            List<uint> input_key = this.btnSelectObjects.GetSelectedKeyList();

            if (input_key.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_OBJ"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            
            if ( this.cmbBndrSet.Text == "" )
            {
                System.Windows.Forms.MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_BNDR"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }            
            
            // 선택 객체 모듈 및 형식 체크 (BSET:보형식 비보형식 ,이외 요소 구조/토목 요소만)
            if (!this.ElemTypeCheckByModule(ref input_key))
            {
                System.Windows.Forms.MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_MODULE_BSET_TYPE_ERROR"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            
            gdbAdapter.T_BEUN_CS beun_cs = new gdbAdapter.T_BEUN_CS();

            if (this.radioPP.Checked) beun_cs.nCondition = 0;
            if (this.radioPF.Checked) beun_cs.nCondition = 1;
            if (this.radioFP.Checked) beun_cs.nCondition = 2;
            if (this.radioFF.Checked) beun_cs.nCondition = 3;

            return db.bndrAdapter.AddBeun(input_key, beun_cs, this.cmbBndrSet.Text);            
        }

        private void InitCustomComponent()
        {
            this.cmbBndrSet = new GTS2D_adp.BndrSetComboBox ( this.components );

            this.SuspendLayout();         
            // 
            // cmbBndrSet
            // 
            this.cmbBndrSet.DisplayMember = "strValue";
            this.cmbBndrSet.DropDownHeight = 200;
            this.cmbBndrSet.FormattingEnabled = true;            
            this.cmbBndrSet.IntegralHeight = false;
            this.cmbBndrSet.Location = new System.Drawing.Point(77, 9);
            this.cmbBndrSet.Name = "cmbBndrSet";
            this.cmbBndrSet.Size = new System.Drawing.Size(172, 20);
            this.cmbBndrSet.TabIndex = 1;
            this.cmbBndrSet.ValueMember = "Key";           
            // 
            // BeamEndUnion
            // 
            this.Controls.Add(this.cmbBndrSet);
            this.ResumeLayout(false);
        }

        private void InitHandler()
        {            
            this.btnSelectObjects.SelectedKeyListChanged += new GTS2D_adp.SelectButton.SelectedKeyListChangedEventHandler(this.btnSelectObjects_SelectedKeyListChanged);
        }

        private void Reset()
        {            
            List<uint> input_key = this.btnSelectObjects.GetSelectedKeyList();

            if (input_key.Count > 0)
            {
                this.btnSelectObjects.DeselectSelectedKeys();
            }

            InitCtrls();
        }

        protected override bool AddPreviewData()
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();

            if (db.isConnectDB() == false)
            {
                return false;
            }

            List<uint> input_key = this.btnSelectObjects.GetSelectedKeyList();

            if (input_key.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_OBJ"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            if ( this.cmbBndrSet.Text == "" )
            {
                System.Windows.Forms.MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_BNDR"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            gdbAdapter.T_BEUN_CS beun_cs = new gdbAdapter.T_BEUN_CS();

            if (this.radioPP.Checked) beun_cs.nCondition = 0;
            if (this.radioPF.Checked) beun_cs.nCondition = 1;
            if (this.radioFP.Checked) beun_cs.nCondition = 2;
            if (this.radioFF.Checked) beun_cs.nCondition = 3;

            return db.bndrAdapter.AddPreviewBeun(beun_cs, input_key);
        }

        private bool ElemTypeCheckByModule(ref List<uint> aElemKey)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();

            // ID로 요소 리스트 얻기
            gdbAdapter.T_ELEM_CS tElem = new gdbAdapter.T_ELEM_CS();

            gdbAdapter.T_SPRO_D_CS tSPro = new gdbAdapter.T_SPRO_D_CS();

            uint nDBModule = 0;
            uint nProModule = 0;

            // 모듈정보 반영
            db.mainAdapter.GetCurProjModule(ref nDBModule, ref nProModule);

            for (int i = aElemKey.Count, j = 0; j < i; j++)
            {
                if (!db.meshAdapter.GetElem(aElemKey[j], tElem))
                {
                    return false;
                }

                if (!db.attrAdapter.GetSpro(tElem.SproK, tSPro))
                {
                    return false;
                }

                switch (nDBModule)
                {
                    case 1:
                    case 2:
                    case 8:
                        if (tSPro.nElemType != 1)
                        {
                            return false;
                        }
                        break;

                    case 32:
                        if (tSPro.nElemType != 17)
                        {
                            return false;
                        }
                        break;

                }
            }            
            
            return true;
        }        

        #region EventHandler
        private void OnLoadForm(object sender, EventArgs e)
        {            
            this.InitCtrls();
		    this.cmbBndrSet.Initialize();
        }       

        private void btnBndrSet_Click(object sender, EventArgs e)
        {
            using (BoundarySet form = new BoundarySet())
            {
                form.SetInitPos(MLib.MFormBaseInitPos.eLastPos, 0, 0, false);
                form.ShowDialog(this);
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            this.OnPreview();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.CheckPreviewData(true);
            this.Reset();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.Dlg2Data() == false)
            {
                return;
            }

            this.CheckPreviewData(false);
            this.btnSelectObjects.DeselectSelectedKeys();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            List<uint> input_key = this.btnSelectObjects.GetSelectedKeyList();

            if (input_key.Count > 0)
            {
                this.CheckPreviewData(false);
                this.btnSelectObjects.DeselectSelectedKeys();
            }

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (this.Dlg2Data())
            {
                this.CheckPreviewData(false);
                this.btnSelectObjects.DeselectSelectedKeys();
            }
        }


        private void btnSelectObjects_SelectedKeyListChanged(object sender, EventArgs e)
        {
            this.UpdatePreviewData();
        }

        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if ( db.isConnectDB() == false )
            {
                return;
            }

            if ( db.CtrlManager.FormMain == null )
            {
                return;
            }

            db.CtrlManager.FormMain.ExecuteOnlineHelp(sender, hlpevent);
        }  
        #endregion

        private System.Windows.Forms.GroupBox grpObject;
        private System.Windows.Forms.Button btnBndrSet;
        private GTS2D_adp.BndrSetComboBox cmbBndrSet;
        private System.Windows.Forms.Label lblBndrSet;
        private System.Windows.Forms.GroupBox grpDOF;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnApply;
        private GTS2D_adp.SelectButton btnSelectObjects;
        private System.Windows.Forms.RadioButton radioFF;
        private System.Windows.Forms.RadioButton radioFP;
        private System.Windows.Forms.RadioButton radioPF;
        private System.Windows.Forms.RadioButton radioPP;
    }
}
