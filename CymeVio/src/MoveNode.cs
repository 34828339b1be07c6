/*
 * Builds a dialog that aligns, moves or copies the selected mesh nodes in the X–Z plane. It
 * collects the node keys, the mode, the X/Z values, the distance, the repeat count and the merge
 * options, and passes them to meshAdapter.AlignMoveCopyNode. Reference positions can be typed, or
 * picked in the view: btnClick starts a "1point" CAD command, and ViewCtrl.GetPoints delivers each
 * pick to viewCtrl_GetPoints. That handler marshals the pick to the UI thread, where
 * UpdateByFixedPoint stores it. _started1 and _started2 record which pick is pending; align needs
 * one point, while move and copy need two, whose difference fills X, Z and distance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MLib;

using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// Derives from GeomDrawLForm and overrides its ApplyLanguage, InitCtrls and Dlg2Data so the
    /// base form can drive localisation, reset and data transfer.
    /// </summary>
    public class MoveNode : GeomDrawLForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private GTS2D_adp.SelectButton btnSelectNodes;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoMove;
        private System.Windows.Forms.RadioButton rdoAlign;
        private System.Windows.Forms.RadioButton rdoCopy;
        private System.Windows.Forms.GroupBox grpCoord;
        private System.Windows.Forms.Label label1;
        private UnitText txtDist;
        private UnitText txtZ;
        private UnitText txtX;
        private System.Windows.Forms.CheckBox chkZ;
        private System.Windows.Forms.CheckBox chkX;
        private System.Windows.Forms.CheckBox chkMerge;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label4;
        private UnitText txtMerge;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtNum;
        private System.Windows.Forms.Button btnClick;
        private System.Windows.Forms.CheckBox chkNewMesh;  
        /// <summary>
        /// Snapshot of the selected node keys, taken in btnClick_Click just before selection mode
        /// is switched off for point picking.
        /// </summary>
        private List<uint> _aNodeK = new List<uint>();

        public MoveNode()
        {
            //
            // 디자이너 지원에 필요합니다.
            //
            InitializeComponent();

            // Runs after InitializeComponent because it writes to controls that must already
            // exist; InitHandler then subscribes to view picks, and InitCtrls sets defaults last.
            ApplyLanguage();
            InitHandler();
            InitCtrls();
        }

        /// <summary>
        /// 사용하고 있는 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components!=null ))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveNode));
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnSelectNodes = new GTS2D_adp.SelectButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoCopy = new System.Windows.Forms.RadioButton();
            this.rdoMove = new System.Windows.Forms.RadioButton();
            this.rdoAlign = new System.Windows.Forms.RadioButton();
            this.grpCoord = new System.Windows.Forms.GroupBox();
            this.btnClick = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDist = new GTS2D_adp.UnitText(this.components);
            this.txtZ = new GTS2D_adp.UnitText(this.components);
            this.txtX = new GTS2D_adp.UnitText(this.components);
            this.chkZ = new System.Windows.Forms.CheckBox();
            this.chkX = new System.Windows.Forms.CheckBox();
            this.chkMerge = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMerge = new GTS2D_adp.UnitText(this.components);
            this.chkNewMesh = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.grpCoord.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(15, 343);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(92, 343);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(153, 343);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(214, 343);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnSelectNodes
            // 
            this.btnSelectNodes.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectNodes.Checked = true;
            this.btnSelectNodes.GroupControl = null;
            this.btnSelectNodes.GroupMode = true;
            this.btnSelectNodes.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectNodes.Image")));
            this.btnSelectNodes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNodes.InActiveForm = true;
            this.btnSelectNodes.Location = new System.Drawing.Point(14, 8);
            this.btnSelectNodes.MultiSelectionMode = true;
            this.btnSelectNodes.Name = "btnSelectNodes";
            this.btnSelectNodes.OrgText = "";
            this.btnSelectNodes.SelectMode = true;
            this.btnSelectNodes.SelectType = GTS2D_adp.SelectType.node;
            this.btnSelectNodes.Size = new System.Drawing.Size(257, 23);
            this.btnSelectNodes.TabIndex = 0;
            this.btnSelectNodes.TabStop = true;
            this.btnSelectNodes.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectNodes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectNodes.UseVisualStyleBackColor = true;
            this.btnSelectNodes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnSelectNodes_MouseClick);
            this.btnSelectNodes.Enter += new System.EventHandler(this.btnSelectNodes_Enter);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoCopy);
            this.groupBox1.Controls.Add(this.rdoMove);
            this.groupBox1.Controls.Add(this.rdoAlign);
            this.groupBox1.Location = new System.Drawing.Point(14, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(257, 47);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "기능 선택";
            // 
            // rdoCopy
            // 
            this.rdoCopy.Location = new System.Drawing.Point(189, 17);
            this.rdoCopy.Name = "rdoCopy";
            this.rdoCopy.Size = new System.Drawing.Size(62, 24);
            this.rdoCopy.TabIndex = 1;
            this.rdoCopy.Text = "복사";
            this.rdoCopy.UseVisualStyleBackColor = true;
            this.rdoCopy.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // rdoMove
            // 
            this.rdoMove.Location = new System.Drawing.Point(104, 17);
            this.rdoMove.Name = "rdoMove";
            this.rdoMove.Size = new System.Drawing.Size(63, 24);
            this.rdoMove.TabIndex = 1;
            this.rdoMove.Text = "이동";
            this.rdoMove.UseVisualStyleBackColor = true;
            this.rdoMove.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // rdoAlign
            // 
            this.rdoAlign.Checked = true;
            this.rdoAlign.Location = new System.Drawing.Point(18, 17);
            this.rdoAlign.Name = "rdoAlign";
            this.rdoAlign.Size = new System.Drawing.Size(57, 24);
            this.rdoAlign.TabIndex = 0;
            this.rdoAlign.TabStop = true;
            this.rdoAlign.Text = "정렬";
            this.rdoAlign.UseVisualStyleBackColor = true;
            this.rdoAlign.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // grpCoord
            // 
            this.grpCoord.Controls.Add(this.btnClick);
            this.grpCoord.Controls.Add(this.label5);
            this.grpCoord.Controls.Add(this.txtNum);
            this.grpCoord.Controls.Add(this.label1);
            this.grpCoord.Controls.Add(this.txtDist);
            this.grpCoord.Controls.Add(this.txtZ);
            this.grpCoord.Controls.Add(this.txtX);
            this.grpCoord.Controls.Add(this.chkZ);
            this.grpCoord.Controls.Add(this.chkX);
            this.grpCoord.Location = new System.Drawing.Point(14, 91);
            this.grpCoord.Name = "grpCoord";
            this.grpCoord.Size = new System.Drawing.Size(257, 154);
            this.grpCoord.TabIndex = 10;
            this.grpCoord.TabStop = false;
            this.grpCoord.Text = "기준 위치";
            // 
            // btnClick
            // 
            this.btnClick.Location = new System.Drawing.Point(76, 19);
            this.btnClick.Name = "btnClick";
            this.btnClick.Size = new System.Drawing.Size(164, 23);
            this.btnClick.TabIndex = 0;
            this.btnClick.Text = "뷰에서 위치 입력";
            this.btnClick.UseVisualStyleBackColor = true;
            this.btnClick.Click += new System.EventHandler(this.btnClick_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "반복 횟수 :";
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(141, 124);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(99, 21);
            this.txtNum.TabIndex = 4;
            this.txtNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "거리 :";
            // 
            // txtDist
            // 
            this.txtDist.Location = new System.Drawing.Point(76, 99);
            this.txtDist.Name = "txtDist";
            this.txtDist.Size = new System.Drawing.Size(164, 21);
            this.txtDist.TabIndex = 3;
            this.txtDist.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDist.TransValue = true;
            this.txtDist.UnitType = gdbAdapter.D_UNITSYS.Null;
            this.txtDist.UnitValue = 0D;
            this.txtDist.valueTypeDouble = true;
            // 
            // txtZ
            // 
            this.txtZ.Location = new System.Drawing.Point(76, 74);
            this.txtZ.Name = "txtZ";
            this.txtZ.Size = new System.Drawing.Size(164, 21);
            this.txtZ.TabIndex = 2;
            this.txtZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZ.TransValue = true;
            this.txtZ.UnitType = gdbAdapter.D_UNITSYS.Null;
            this.txtZ.UnitValue = 0D;
            this.txtZ.valueTypeDouble = true;
            this.txtZ.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtZ_KeyUp);
            // 
            // txtX
            // 
            this.txtX.Location = new System.Drawing.Point(76, 49);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(164, 21);
            this.txtX.TabIndex = 1;
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtX.TransValue = true;
            this.txtX.UnitType = gdbAdapter.D_UNITSYS.Null;
            this.txtX.UnitValue = 0D;
            this.txtX.valueTypeDouble = true;
            this.txtX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtX_KeyUp);
            // 
            // chkZ
            // 
            this.chkZ.AutoSize = true;
            this.chkZ.Location = new System.Drawing.Point(16, 79);
            this.chkZ.Name = "chkZ";
            this.chkZ.Size = new System.Drawing.Size(40, 16);
            this.chkZ.TabIndex = 6;
            this.chkZ.Text = "Z :";
            this.chkZ.UseVisualStyleBackColor = true;
            this.chkZ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkZ_MouseClick);
            this.chkZ.CheckedChanged += new System.EventHandler(this.chkZ_CheckedChanged);
            // 
            // chkX
            // 
            this.chkX.AutoSize = true;
            this.chkX.Location = new System.Drawing.Point(16, 54);
            this.chkX.Name = "chkX";
            this.chkX.Size = new System.Drawing.Size(40, 16);
            this.chkX.TabIndex = 5;
            this.chkX.Text = "X :";
            this.chkX.UseVisualStyleBackColor = true;
            this.chkX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkX_MouseClick);
            this.chkX.CheckedChanged += new System.EventHandler(this.chkX_CheckedChanged);
            // 
            // chkMerge
            // 
            this.chkMerge.AutoSize = true;
            this.chkMerge.Location = new System.Drawing.Point(8, 0);
            this.chkMerge.Name = "chkMerge";
            this.chkMerge.Size = new System.Drawing.Size(104, 16);
            this.chkMerge.TabIndex = 1;
            this.chkMerge.Text = "동일 절점 머지";
            this.chkMerge.UseVisualStyleBackColor = true;
            this.chkMerge.CheckedChanged += new System.EventHandler(this.chkMerge_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.chkMerge);
            this.groupBox3.Controls.Add(this.txtMerge);
            this.groupBox3.Location = new System.Drawing.Point(14, 251);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(257, 52);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "허용오차";
            // 
            // txtMerge
            // 
            this.txtMerge.Location = new System.Drawing.Point(103, 20);
            this.txtMerge.Name = "txtMerge";
            this.txtMerge.Size = new System.Drawing.Size(137, 21);
            this.txtMerge.TabIndex = 2;
            this.txtMerge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMerge.TransValue = true;
            this.txtMerge.UnitType = gdbAdapter.D_UNITSYS.Null;
            this.txtMerge.UnitValue = 0D;
            this.txtMerge.valueTypeDouble = true;
            // 
            // chkNewMesh
            // 
            this.chkNewMesh.AutoSize = true;
            this.chkNewMesh.Location = new System.Drawing.Point(15, 309);
            this.chkNewMesh.Name = "chkNewMesh";
            this.chkNewMesh.Size = new System.Drawing.Size(144, 16);
            this.chkNewMesh.TabIndex = 0;
            this.chkNewMesh.Text = "복사시 새 요소망 생성";
            this.chkNewMesh.UseVisualStyleBackColor = true;
            // 
            // MoveNode
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 378);
            this.Controls.Add(this.chkNewMesh);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.grpCoord);
            this.Controls.Add(this.btnSelectNodes);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.groupBox1);
            this.Name = "MoveNode";
            this.Text = "절점 정렬/이동";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.groupBox1.ResumeLayout(false);
            this.grpCoord.ResumeLayout(false);
            this.grpCoord.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Replaces the designer's captions with strings looked up by resource key through TM._LS;
        /// grpCoord.Text set here is later overwritten per mode by EnableByRdo.
        /// </summary>
        protected override void ApplyLanguage()
        {
            btnSelectNodes.Text  = TM._LS("IDS_SELECT_NODE");

            Text = TM._LS("IDS_CMD_MOVENODE_TITLE");
            groupBox1.Text = TM._LS("IDS_CMD_MOVENODE_COMMAND");
            rdoAlign.Text = TM._LS("IDS_CMD_MOVENODE_ALIGN");
            rdoMove.Text = TM._LS("IDS_CMD_MOVENODE_MOVE");
            rdoCopy.Text = TM._LS("IDS_CMD_MOVENODE_COPY");
            grpCoord.Text = TM._LS("IDS_CMD_MOVENODE_POS");
            btnClick.Text = TM._LS("IDS_CMD_MOVENODE_INPUT_FROM_VIEW");
            label1.Text = TM._LS("IDS_CMD_MOVENODE_DIST");
            label5.Text = TM._LS("IDS_CMD_MOVENODE_NUM");
            chkMerge.Text = TM._LS("IDS_CMD_MOVENODE_MERGE_WHEN_DUPE");            
            label4.Text = TM._LS("IDS_CMD_MOVENODE_TOL");
            chkNewMesh.Text = TM._LS("IDS_CMD_MOVENODE_NEWMESHSET");
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnApply.Text = TM._LS("IDS_APPLY");
        }

        /// <summary>
        /// Returns before base.OnClosing when no document database is connected. Otherwise it
        /// resets the dialog option, detaches from the shared ViewCtrl so later picks no longer
        /// reach this form, and cancels any pick mode still running.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB()) return;

            base.OnClosing(e);
            dbAdapter.mainAdapter.ResetCreateDialogOption();

            ViewCtrl viewCtrl = ViewCtrl.Instance;
            viewCtrl.GetPoints -= new ViewCtrl.DelegateGetPoints(viewCtrl_GetPoints);

            FormMainBase frmMain = dbAdapter.CtrlManager.FormMain;
            frmMain.CancelCadMode();
        }

        /// <summary>
        /// Restores defaults: lengths use the _LENGTH unit type without value translation, the
        /// merge tolerance starts at 0.00001 and the repeat count at 1.
        /// </summary>
        public override void InitCtrls()
        {
            btnSelectNodes.SelectType = SelectType.node;

            txtX.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            txtX.TransValue = false;
            txtX.SetValue(0.0);

            txtZ.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH); 
            txtZ.TransValue = false;
            txtZ.SetValue(0.0);

            txtDist.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            txtDist.TransValue = false;
            txtDist.SetValue(0.0);

            txtMerge.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            txtMerge.TransValue = false;
            txtMerge.SetValue(0.00001);

            txtNum.Text = "1";
            // Both axes are checked first; in align mode EnableByRdo then narrows this to X only,
            // so it must run after these lines.
            chkX.Checked = true;
            chkZ.Checked = true;
            txtX.Enabled = chkX.Checked;
            txtZ.Enabled = chkZ.Checked;
            txtMerge.Enabled = chkMerge.Checked;
            EnableByRdo();
        }

        /// <summary>
        /// Subscribes to the singleton ViewCtrl's point event; the matching unsubscription happens
        /// in OnClosing.
        /// </summary>
        private void InitHandler()
        {
            ViewCtrl viewCtrl = ViewCtrl.Instance;
            viewCtrl.GetPoints += new ViewCtrl.DelegateGetPoints(viewCtrl_GetPoints);
        }

        /// <summary>
        /// aValueType[0] is the picked x and aValueType[1] the picked z, each converted with
        /// ConvertUnitLengthCADOut. With the first pick pending, align mode ends picking and fills
        /// the fields, while move or copy starts a new "1point" command for the second point. With
        /// the second pick pending, the point completes the offset. If neither flag is set, the
        /// point is ignored.
        /// </summary>
        private void UpdateByFixedPoint(double[] aValueType)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (_started1)
            {
                _firstPoint_x = aValueType[0];
                _firstPoint_z = aValueType[1];

                _firstPoint_x = dbAdapter.mainAdapter.ConvertUnitLengthCADOut(_firstPoint_x);
                _firstPoint_z = dbAdapter.mainAdapter.ConvertUnitLengthCADOut(_firstPoint_z);

                // Clearing the first flag here means the next delivered point reaches the
                // second-point branch instead of overwriting the first.
                _started1 = false;
                if (rdoAlign.Checked)
                {
                    FormMainBase frmMain = dbAdapter.CtrlManager.FormMain;
                    frmMain.CancelCadMode();

                    btnClick.Text = TM._LS("IDS_CMD_MOVENODE_INPUT_FROM_VIEW2");
                    CalcXZDist();
                }
                else
                {
                    FormMainBase frmMain = dbAdapter.CtrlManager.FormMain;
                    // The finished pick is cancelled before a new "1point" command is started for
                    // the second point.
                    frmMain.CancelCadMode();
                    dbAdapter.CtrlManager.FormMain.ExecuteCommand("1point");
                    _started2 = true;

                    btnClick.Text = TM._LS("IDS_CMD_MOVENODE_PICK_POINT2");
                }                   
            }
            else if (_started2)
            {
                _secondPoint_x = aValueType[0];
                _secondPoint_z = aValueType[1];

                _secondPoint_x = dbAdapter.mainAdapter.ConvertUnitLengthCADOut(_secondPoint_x);
                _secondPoint_z = dbAdapter.mainAdapter.ConvertUnitLengthCADOut(_secondPoint_z);

                _started2 = false;

                FormMainBase frmMain = dbAdapter.CtrlManager.FormMain;
                frmMain.CancelCadMode();
                CalcXZDist();

                btnClick.Text = TM._LS("IDS_CMD_MOVENODE_INPUT_FROM_VIEW2");
            }
        }
        /// <summary>
        /// Align mode uses the first point as the absolute target and sets the distance to 0. Move
        /// and copy show second minus first. For example, (1,2) to (4,6) gives X 3, Z 4 and
        /// distance 5; with Z unchecked the distance becomes 3, while the Z field still shows 4.
        /// </summary>
        private void CalcXZDist()
        {
           
            double x, z, dist;
            if(rdoAlign.Checked)
            {
                x = _firstPoint_x;
                z = _firstPoint_z;
                txtX.SetValue(x);
                txtZ.SetValue(z);
                dist = 0.0;
                txtDist.SetValue(dist);
            }
            else
            {
                x = _secondPoint_x-_firstPoint_x;
                z = _secondPoint_z-_firstPoint_z;
                txtX.SetValue(x);
                txtZ.SetValue(z);
                if (!chkX.Checked) x = 0;
                if (!chkZ.Checked) z = 0;
                dist = Math.Sqrt(x * x + z * z);
                txtDist.SetValue(dist);
            }
        }
        /// <summary>
        /// Same distance rule as CalcXZDist but read from the typed text; text that double.TryParse
        /// rejects counts as 0.
        /// </summary>
        private void CalcDist()
        {
            double dist;
            if (rdoAlign.Checked)
            {
                dist = 0.0;
                txtDist.SetValue(dist);
            }
            else
            {
                double x = 0, z = 0;
                double.TryParse(txtX.Text, out x);
                double.TryParse(txtZ.Text, out z);
                if (!chkX.Checked) x = 0;
                if (!chkZ.Checked) z = 0;
                dist = Math.Sqrt(x * x + z * z);
                txtDist.SetValue(dist);
            }
        }
        /// <summary>
        /// Reads the dialog into arguments. Mode codes are 0 for align, 1 for move and 2 for copy.
        /// Any number that fails to parse, including the repeat count, is passed as 0. On success
        /// the whole selection is cleared and true is returned; on failure the selection is kept.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB()) return false;
            #region 기능 선택
            // Keys come from the select button's current selection, not from _aNodeK.
            var aSelK = btnSelectNodes.GetSelectedKeyList();
            int nCommand = 0;
            if (rdoAlign.Checked) nCommand = 0;
            if (rdoMove.Checked) nCommand = 1;
            if (rdoCopy.Checked) nCommand = 2; 
            #endregion
            #region 기준위치
            bool bMoveX = chkX.Checked;
            double xMove = 0.0;
            double.TryParse(txtX.Text, out xMove);
            bool bMoveZ = chkZ.Checked;
            double zMove = 0.0;
            double.TryParse(txtZ.Text, out zMove);
            double dist = 0.0;
            double.TryParse(txtDist.Text, out dist);
            #region 반복횟수
            int nRepeat = 0;
            int.TryParse(txtNum.Text, out nRepeat);
            #endregion
            #endregion

            #region 옵션
            bool bMerge = chkMerge.Checked;
            double dMergeTol = 0.0;
            double.TryParse(txtMerge.Text, out dMergeTol);
            bool bNewMeshSet = chkNewMesh.Checked;
            string name = "";
            #endregion

            // The mesh adapter performs the edit itself; this form only gathers the arguments for
            // it.
            if (dbAdapter.meshAdapter.AlignMoveCopyNode(aSelK, nCommand, bMoveX, xMove, bMoveZ, zMove, dist, nRepeat, bMerge, dMergeTol, bNewMeshSet, name))
            {
                dbAdapter.SelectControl.DeselectAll(this);
                
                return true;
            }
            return false;
        }
        /// <summary>
        /// Resetting simply reapplies the defaults from InitCtrls.
        /// </summary>
        private void Reset()
        {
            InitCtrls();
        }

        private void MoveNode_Load(object sender, System.EventArgs e)
        {
            InitCtrls();
        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The dialog closes only when Dlg2Data succeeds, so a failed edit leaves the inputs in
        /// place for correction.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (Dlg2Data())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;            
            Close();
        }

        /// <summary>
        /// Keeps the dialog open for further edits; a successful apply also clears the select
        /// button's keys so the next apply starts from a fresh selection. This is also the
        /// AcceptButton, so Enter triggers it.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            if (Dlg2Data())
            {               
                btnSelectNodes.DeselectSelectedKeys();            
            }
        }   

        /// <summary>
        /// Forwards the help request to the main form when a document is connected and the main
        /// form exists.
        /// </summary>
        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {                        
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB()) return;

            FormMainBase frmMain = dbAdapter.CtrlManager.FormMain;
            if (frmMain != null)
            {
                frmMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }     
        
        /// <summary>
        /// Starts a first-point pick, cancelling a pending second-point pick; it does nothing if a
        /// first pick is already pending.
        /// </summary>
        public void mComTxtPoint1_Click(object sender, System.EventArgs e)
        {            
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB()) return;

            FormMainBase frmMain = dbAdapter.CtrlManager.FormMain;

        
            if (!_started1)
            {
                if (_started2)
                {
                    frmMain.CancelCadMode();
                    _started2 = false;
                }
                
                dbAdapter.CtrlManager.FormMain.ExecuteCommand("1point");
                _started1 = true;
                
            }
        }

        /// <summary>
        /// Mirror of mComTxtPoint1_Click for the second point; it cancels a pending first-point
        /// pick.
        /// </summary>
        public void mComTxtPoint2_Click(object sender, System.EventArgs e)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB()) return;

            FormMainBase frmMain = dbAdapter.CtrlManager.FormMain;
         
            if (!_started2)
            {
                if (_started1)
                {
                    frmMain.CancelCadMode();
                    _started1 = false;
                }                
               
                dbAdapter.CtrlManager.FormMain.ExecuteCommand("1point");
                _started2 = true;               
            }
        }

        /// <summary>
        /// Picks may arrive off the UI thread, so Invoke runs UpdateByFixedPoint synchronously on
        /// the form's thread before it touches controls.
        /// </summary>
        public void viewCtrl_GetPoints(double[] aValueType)
        {
            if (InvokeRequired)
            {
                UpdateViewCallback d = UpdateByFixedPoint;
                Invoke(d, new object[] { aValueType });
            }
            else
            {
                UpdateByFixedPoint(aValueType);
            }
        }

        /// <summary>
        /// Signature matches UpdateByFixedPoint so it can be passed to Invoke.
        /// </summary>
        delegate void UpdateViewCallback(double[] aValueType);

        /// <summary>
        /// Shared by all three radio buttons; a switch raises CheckedChanged on both the cleared
        /// and the newly checked button, so EnableByRdo runs twice. Node selection is re-armed each
        /// time.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            EnableByRdo();            
            btnSelectNodes.SelectMode = true;
            btnSelectNodes.Checked = true;
        }
        /// <summary>
        /// Align disables distance, repeat count and new-mesh, and keeps exactly one axis checked:
        /// both or neither become X only. Move enables distance with both axes. Copy additionally
        /// enables the repeat count and the new-mesh option. Setting Checked in code raises
        /// CheckedChanged, which keeps the axis text boxes in step, but not MouseClick.
        /// </summary>
        private void EnableByRdo()
        {
            if (rdoAlign.Checked)
            {                
                txtDist.Enabled = false;
                txtNum.Enabled = false;
                chkMerge.Enabled = true;
                txtMerge.Enabled = true;
                chkNewMesh.Enabled = false;

                txtMerge.Enabled = chkMerge.Checked;
                if (chkX.Checked && chkZ.Checked)
                {
                    chkX.Checked = true;
                    chkZ.Checked = false;
                }
                else if (!chkX.Checked && !chkZ.Checked)
                {
                    chkX.Checked = true;
                    chkZ.Checked = false;
                }
              
                txtX.Enabled = chkX.Checked;
                txtZ.Enabled = chkZ.Checked;

                grpCoord.Text = TM._LS("IDS_CMD_MOVENODE_POS");
            }
            else if (rdoMove.Checked)
            {
                txtDist.Enabled = true;
                txtNum.Enabled = false;
                chkMerge.Enabled = true;
                chkNewMesh.Enabled = false;

                txtMerge.Enabled = chkMerge.Checked;
                chkX.Checked = chkZ.Checked = true;
                
                txtX.Enabled = chkX.Checked;
                txtZ.Enabled = chkZ.Checked;
                grpCoord.Text = TM._LS("IDS_CMD_MOVENODE_DIST_DIFF");
            }
            else if (rdoCopy.Checked)
            {
                txtDist.Enabled = true;
                txtNum.Enabled = true;
                chkMerge.Enabled = true;
                chkNewMesh.Enabled = true;
                chkX.Checked = chkZ.Checked = true;

                txtX.Enabled = chkX.Checked;
                txtZ.Enabled = chkZ.Checked;
                grpCoord.Text = TM._LS("IDS_CMD_MOVENODE_DIST_DIFF");
            }
        }
        /// <summary>
        /// Switches the select button off so view clicks yield coordinates instead of node
        /// selections, then starts the first pick unless one is already pending, cancelling any
        /// pending second pick. The button label prompts for the point the current mode expects.
        /// </summary>
        private void btnClick_Click(object sender, EventArgs e)
        {
            _aNodeK = btnSelectNodes.GetSelectedKeyList();
            btnSelectNodes.SelectMode = false;
            btnSelectNodes.Checked = false;

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB()) return;

            FormMainBase frmMain = dbAdapter.CtrlManager.FormMain;
            if (!_started1)
            {
                if (_started2)
                {
                    frmMain.CancelCadMode();
                    _started2 = false;
                }

                dbAdapter.CtrlManager.FormMain.ExecuteCommand("1point");
                _started1 = true;
            }


            if(rdoAlign.Checked)
            {
                btnClick.Text = TM._LS("IDS_CMD_MOVENODE_PICK_POINT");
            }
            else
            {
                btnClick.Text = TM._LS("IDS_CMD_MOVENODE_PICK_POINT1");
            }
            
        }

        /// <summary>
        /// Keeps the X box editable only while its axis is checked.
        /// </summary>
        private void chkX_CheckedChanged(object sender, EventArgs e)
        {
            txtX.Enabled = chkX.Checked;
        }

        private void chkZ_CheckedChanged(object sender, EventArgs e)
        {
            txtZ.Enabled = chkZ.Checked;
        }

        private void chkMerge_CheckedChanged(object sender, EventArgs e)
        {
            txtMerge.Enabled = chkMerge.Checked;
        }
        /// <summary>
        /// Picked coordinates in output length units, written by UpdateByFixedPoint.
        /// </summary>
        private double _firstPoint_x;
        private double _firstPoint_z;
        private double _secondPoint_x;
        private double _secondPoint_z;
        /// <summary>
        /// True while a first-point pick is pending; every path that sets one of these two flags
        /// clears the other first, so at most one is true.
        /// </summary>
        private bool _started1 = false;
        private bool _started2 = false;

        /// <summary>
        /// MouseClick fires after the click has toggled the box. In align mode this forces X-only,
        /// radio-style; otherwise the distance is recomputed because an unchecked axis counts as 0.
        /// </summary>
        private void chkX_MouseClick(object sender, MouseEventArgs e)
        {
            if(rdoAlign.Checked)
            {
                chkX.Checked = true;
                chkZ.Checked = false;
            }

            if (!rdoAlign.Checked) CalcDist();
        }

        /// <summary>
        /// Mirror of chkX_MouseClick: align mode forces Z-only, otherwise the distance is
        /// recomputed.
        /// </summary>
        private void chkZ_MouseClick(object sender, MouseEventArgs e)
        {
            if (rdoAlign.Checked)
            {
                chkX.Checked = false;
                chkZ.Checked = true;
            }

            if (!rdoAlign.Checked) CalcDist();
        }

        /// <summary>
        /// Clicking the select button abandons any pending pick, restoring the label and clearing
        /// both flags, then re-enables node selection. The pick mode itself is cancelled in
        /// btnSelectNodes_Enter.
        /// </summary>
        private void btnSelectNodes_MouseClick(object sender, MouseEventArgs e)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB()) return;
            FormMainBase frmMain = dbAdapter.CtrlManager.FormMain;
            if (_started1 || _started2)
            {
                btnClick.Text = TM._LS("IDS_CMD_MOVENODE_INPUT_FROM_VIEW");
                _started1 = _started2 = false;
                btnSelectNodes.SelectMode = true;
                btnSelectNodes.Checked = true;                
            }
            else
            {
                btnSelectNodes.SelectMode = true;
                btnSelectNodes.Checked = true;                
            }
        }

        /// <summary>
        /// Recomputes the distance on each key release so it tracks the typed X offset.
        /// </summary>
        private void txtX_KeyUp(object sender, KeyEventArgs e)
        {
            CalcDist();
        }

        private void txtZ_KeyUp(object sender, KeyEventArgs e)
        {
            CalcDist();
        }

        /// <summary>
        /// Cancels the CAD pick mode when focus moves to the select button while a pick is pending;
        /// the flags are cleared in btnSelectNodes_MouseClick.
        /// </summary>
        private void btnSelectNodes_Enter(object sender, EventArgs e)
        {
            if (_started1 || _started2)
            {
                DBAdapter dbAdapter = DBAdapter.GetDocPoint();
                if (!dbAdapter.isConnectDB()) return;
                
                FormMainBase frmMain = dbAdapter.CtrlManager.FormMain;
                frmMain.CancelCadMode();
            }
        }
    }
}
