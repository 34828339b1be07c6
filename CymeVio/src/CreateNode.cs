/*
 * Adds a node at a typed or picked x,z coordinate to the mesh set named in the combo box. OnLoad
 * starts the "1POINT" CAD command. ViewCtrl.GetPoints then hands each picked point to
 * UpdateByFixedPoint on the UI thread, which converts it from CAD units, writes it into the text
 * box and restarts the pick. Apply and OK parse the text as two comma-separated numbers and call
 * AddNode; OK then closes. The mesh set list is rebuilt after the mesh set dialog, and closing
 * unsubscribes from GetPoints and cancels CAD mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using GTS2D_adp;

namespace CymeVio
{
    public class CreateNode : GeomDrawLForm
    {
        private System.ComponentModel.IContainer components;
        private GroupBox grpBoxMeshSet;
        private Button btnClose;
        public MLib.MCommandTextBox txtUserText;
        private Button btnMeshSet;
        private ComboBox cmbMeshSet;
        private GroupBox grpCoord;
        /// <summary>
        /// Last coordinate taken from a pick or parsed from the text. After a pick it is already
        /// converted out of CAD units.
        /// </summary>
        private double _firstPoint_x = 0.0;
        private double _firstPoint_z = 0.0;
        private Button btnApply;
        private Button btnOK;
        private List<uint> _aNodeK = new List<uint>();

        /// <summary>
        /// InitializeComponent must run first because ApplyLanguage and UpdateNameCombo write to
        /// the controls it creates. With no mesh sets, the combo text stays empty and AddNode later
        /// receives that empty name.
        /// </summary>
        public CreateNode()
        {
            this.InitializeComponent();
            this.ApplyLanguage();

            this.InitHandler();
            this.UpdateNameCombo();
            if (this.cmbMeshSet.Items.Count > 0)
            {
                this.cmbMeshSet.Text = this.cmbMeshSet.Items[0].ToString();
            }

            // The spaces around the comma are allowed because the Apply and OK parsing accepts
            // leading and trailing white space.
            this.txtUserText.Text = "0 , 0";
        }

        protected override void ApplyLanguage()
        {
            this.grpBoxMeshSet.Text = TM._LS("IDS_MESH_SET");
            this.btnClose.Text = TM._LS("IDS_CLOSE");

            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.grpCoord.Text = TM._LS("IDS_CMD_CREATNODE_COORD");
            this.Text = TM._LS("IDS_CMD_CREATNODE");
        }

        /// <summary>
        /// Starting the pick command here lets a click in the view raise GetPoints at once.
        /// SelectAll makes typed input replace the default text.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            docPoint.CtrlManager.FormMain.ExecuteCommand("1POINT");

            this.txtUserText.SelectAll();
        }

        private void InitHandler()
        {
            var viewCtrl = ViewCtrl.Instance;
            viewCtrl.GetPoints += new ViewCtrl.DelegateGetPoints(viewCtrl_GetPoints);
        }

        /// <summary>
        /// GetPoints may be raised off the UI thread, so Invoke runs UpdateByFixedPoint
        /// synchronously on the form's thread before the handler returns.
        /// </summary>
        public void viewCtrl_GetPoints(double[] aValueType)
        {
            if (this.InvokeRequired)
            {
                UpdateViewCallback d = new UpdateViewCallback(UpdateByFixedPoint);
                this.Invoke(d, new object[] { aValueType });
            }
            else
            {
                this.UpdateByFixedPoint(aValueType);
            }
        }

        /// <summary>
        /// Reads x from element 0 and z from element 1, so the array needs at least two values.
        /// When the database is not connected, the text box and stored point are left unchanged.
        /// </summary>
        private void UpdateByFixedPoint(double[] aValueType)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
                return;

            this._firstPoint_x = aValueType[0];
            this._firstPoint_z = aValueType[1];

            this._firstPoint_x = docPoint.mainAdapter.ConvertUnitLengthCADOut(this._firstPoint_x);
            this._firstPoint_z = docPoint.mainAdapter.ConvertUnitLengthCADOut(this._firstPoint_z);

            // Example: a converted point of 1.5 and 2 is written as "1.50000000,2.00000000", which
            // the Apply and OK parsing reads back as the same two values.
            this.txtUserText.Text = string.Format(CultureInfo.InvariantCulture, "{0:F8},{1:F8}",
                this._firstPoint_x, this._firstPoint_z);
            this.txtUserText.SelectAll();

            // The running pick is cancelled and started again so the next click in the view
            // delivers another point to this form.
            docPoint.CtrlManager.FormMain.CancelCadMode();
            docPoint.CtrlManager.FormMain.ExecuteCommand("1POINT");
        }

        /// <summary>
        /// Removing a new delegate for the same method on this instance detaches the handler added
        /// in InitHandler. Without this, picks would still reach the closed form.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            DBAdapter docPoint = DBAdapter.GetDocPoint();

            #region [ ViewCtrl ]
            var viewCtrl = ViewCtrl.Instance;
            viewCtrl.GetPoints -= new ViewCtrl.DelegateGetPoints(viewCtrl_GetPoints);
            #endregion

            docPoint.mainAdapter.ResetCreateDialogOption();
            FormMainBase mainForm = docPoint.CtrlManager.FormMain;
            mainForm.CancelCadMode();
        }

        protected override void CadModeEnded()
        {
            base.CadModeEnded();
        }
        /// <summary>
        /// Only names are added, not keys, so the current selection is lost. OnClickBtnMeshSet
        /// restores it after calling this.
        /// </summary>
        private void UpdateNameCombo()
        {
            this.cmbMeshSet.Items.Clear();

            DBAdapter docPoint = DBAdapter.GetDocPoint();

            uint[] aKey = null;
            int count  = docPoint.meshAdapter.GetMeshKeyList(out aKey);

            for (int i=0; i < count; ++i)
            {
                gdbAdapter.T_MESH_CS mesh = new gdbAdapter.T_MESH_CS();
                docPoint.meshAdapter.GetMesh(aKey[i], mesh);

                cmbMeshSet.Items.Add(mesh.strName);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The upper-cased, trimmed copy is used only for the empty check. Return or Space passes
        /// the untrimmed text, as typed, to ExecuteCommand.
        /// </summary>
        private void txtUserText_KeyDown(object sender, KeyEventArgs e)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            string strText = this.txtUserText.Text.Trim();
            strText = strText.ToUpperInvariant();
            if (strText == string.Empty)
            {
                return;
            }

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
            {
                docPoint.CtrlManager.FormMain.ExecuteCommand(this.txtUserText.Text);
            }
        }

        private void OnClickBtnMeshSet(object sender, EventArgs e)
        {
            // The chosen mesh set is remembered by key, so a rename in the dialog follows it. A
            // typed name that is not a mesh set stays as typed.
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            gdbAdapter.T_MESH_CS mesh = new gdbAdapter.T_MESH_CS();
            uint[] aKey = null;
            int count = docPoint.meshAdapter.GetMeshKeyList(out aKey);
            uint meshK = 0;
            // Key 0 means no match, and the loop stops at the first mesh whose name equals the
            // combo text. If names repeat, the earliest key in the list wins.
            for (int i = 0; i < count && meshK == 0; ++i)
            {
                if (docPoint.meshAdapter.GetMesh(aKey[i], mesh) && mesh.strName == this.cmbMeshSet.Text)
                    meshK = aKey[i];
            }

            MeshSet frmMeshSet = new MeshSet();
            frmMeshSet.SetInitPos(MLib.MFormBaseInitPos.CENTER, 0, 0, false);
            frmMeshSet.ShowDialog(this);
            frmMeshSet.Dispose();

            string strName = this.cmbMeshSet.Text;
            this.UpdateNameCombo();
            // Example: "A" is selected and renamed "B" in the dialog. The remembered key reads
            // back "B". If that key no longer reads back, the name as it was before the refresh is
            // kept.
            this.cmbMeshSet.Text = (meshK != 0 && docPoint.meshAdapter.GetMesh(meshK, mesh)) ? mesh.strName : strName;
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
                return;

            FormMainBase mainForm = docPoint.CtrlManager.FormMain;
            if (mainForm != null)
                mainForm.ExecuteOnlineHelp(sender, hlpevent);
        }

        /// <summary>
        /// Does nothing when the database is not connected. The form stays open so several nodes
        /// can be added in a row.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
                return;

            string strInput = this.txtUserText.Text;
            string[] aValue = strInput.Split(new char[] { ',' });
            // Splitting on commas makes "1,2,3" three parts, and a text without a comma one part;
            // both are rejected before parsing.
            if (aValue.Length != 2)
            {
                MessageBox.Show(TM._LS("IDS_CMD_NODECSYS_ERR_ORG"),
                    DBAdapter.GetProductName());
                return;
            }

            double dValue1, dValue2;
            // Parsing uses the invariant culture and allows surrounding spaces, so the initial "0 ,
            // 0" parses. If either part fails, a message is shown and no node is added.
            if (double.TryParse(aValue[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dValue1) &&
                double.TryParse(aValue[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dValue2))
            {
                this._firstPoint_x = dValue1;
                this._firstPoint_z = dValue2;
            }
            else
            {
                MessageBox.Show(TM._LS("IDS_CMD_NODECSYS_ERR_ORG"),
                    DBAdapter.GetProductName());
                return;
            }

            // The combo text is passed as typed, so a name not in the list still reaches AddNode.
            docPoint.meshAdapter.AddNode(this._firstPoint_x, this._firstPoint_z, this.cmbMeshSet.Text);
        }

        /// <summary>
        /// Same validation and AddNode call as Apply. The form closes only after a successful add;
        /// any rejected input leaves it open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
                return;

            string strInput = this.txtUserText.Text;
            string[] aValue = strInput.Split(new char[] { ',' });
            if (aValue.Length != 2)
            {
                MessageBox.Show(TM._LS("IDS_CMD_NODECSYS_ERR_ORG"),
                    DBAdapter.GetProductName());
                return;
            }

            double dValue1, dValue2;
            // Same parsing rule as Apply: a part that does not parse is rejected with a
            // message.
            if (double.TryParse(aValue[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dValue1) &&
                double.TryParse(aValue[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dValue2))
            {
                this._firstPoint_x = dValue1;
                this._firstPoint_z = dValue2;
            }
            else
            {
                MessageBox.Show(TM._LS("IDS_CMD_NODECSYS_ERR_ORG"),
                    DBAdapter.GetProductName());
                return;
            }

            docPoint.meshAdapter.AddNode(this._firstPoint_x, this._firstPoint_z, this.cmbMeshSet.Text);
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtUserText = new MLib.MCommandTextBox();
            this.grpBoxMeshSet = new System.Windows.Forms.GroupBox();
            this.btnMeshSet = new System.Windows.Forms.Button();
            this.cmbMeshSet = new System.Windows.Forms.ComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpCoord = new System.Windows.Forms.GroupBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpBoxMeshSet.SuspendLayout();
            this.grpCoord.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtUserText
            // 
            this.txtUserText.InitData1 = null;
            this.txtUserText.InitData2 = null;
            this.txtUserText.Location = new System.Drawing.Point(10, 23);
            this.txtUserText.Name = "txtUserText";
            this.txtUserText.Size = new System.Drawing.Size(219, 21);
            this.txtUserText.TabIndex = 1;
            this.txtUserText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUserText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUserText_KeyDown);
            // 
            // grpBoxMeshSet
            // 
            this.grpBoxMeshSet.Controls.Add(this.btnMeshSet);
            this.grpBoxMeshSet.Controls.Add(this.cmbMeshSet);
            this.grpBoxMeshSet.Location = new System.Drawing.Point(12, 12);
            this.grpBoxMeshSet.Name = "grpBoxMeshSet";
            this.grpBoxMeshSet.Size = new System.Drawing.Size(238, 54);
            this.grpBoxMeshSet.TabIndex = 0;
            this.grpBoxMeshSet.TabStop = false;
            this.grpBoxMeshSet.Text = "요소망세트";
            // 
            // btnMeshSet
            // 
            this.btnMeshSet.Image = global::CymeVio.Properties.Resources.mesh_16;
            this.btnMeshSet.Location = new System.Drawing.Point(209, 20);
            this.btnMeshSet.Name = "btnMeshSet";
            this.btnMeshSet.Size = new System.Drawing.Size(23, 23);
            this.btnMeshSet.TabIndex = 1;
            this.btnMeshSet.UseVisualStyleBackColor = true;
            this.btnMeshSet.Click += new System.EventHandler(this.OnClickBtnMeshSet);
            // 
            // cmbMeshSet
            // 
            this.cmbMeshSet.DisplayMember = "strValue";
            this.cmbMeshSet.DropDownHeight = 200;
            this.cmbMeshSet.FormattingEnabled = true;
            this.cmbMeshSet.IntegralHeight = false;
            this.cmbMeshSet.Location = new System.Drawing.Point(7, 21);
            this.cmbMeshSet.Name = "cmbMeshSet";
            this.cmbMeshSet.Size = new System.Drawing.Size(196, 20);
            this.cmbMeshSet.TabIndex = 0;
            this.cmbMeshSet.ValueMember = "Key";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(124, 147);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpCoord
            // 
            this.grpCoord.Controls.Add(this.txtUserText);
            this.grpCoord.Location = new System.Drawing.Point(12, 73);
            this.grpCoord.Name = "grpCoord";
            this.grpCoord.Size = new System.Drawing.Size(238, 58);
            this.grpCoord.TabIndex = 1;
            this.grpCoord.TabStop = false;
            this.grpCoord.Text = "좌표";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(190, 147);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(60, 23);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(58, 147);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // CreateNode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(262, 182);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.grpCoord);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpBoxMeshSet);
            this.Name = "CreateNode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "절점 생성";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpBoxMeshSet.ResumeLayout(false);
            this.grpCoord.ResumeLayout(false);
            this.grpCoord.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Its signature matches UpdateByFixedPoint so viewCtrl_GetPoints can pass that method to
        /// Invoke with the point array as the single argument.
        /// </summary>
        private delegate void UpdateViewCallback(double[] aValueType);
    }
}
