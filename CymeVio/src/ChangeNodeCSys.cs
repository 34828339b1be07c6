/*
 * Lets the user pick nodes and either give them a local coordinate system or return them to the
 * global one. The local system is set by an origin and a point on its x axis, each an (x, z) pair.
 * Each point can be typed as "x, z" or picked in the view: clicking a text box starts a one-point
 * pick, and the point comes back through viewCtrl_GetPoints and UpdateByFixedPoint. The _started
 * flags connect the click, the returned point and the close handlers. AddPreviewData reads the
 * same inputs to draw a preview, and Dlg2Data writes them to the mesh through AddCord or DelCord.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;

using gdbAdapter;
using GTS2D_adp;
using MLib;

namespace CymeVio
{
    /**
    * @ingroup CymeVio
    * @brief Command ChM / 절점 좌표계 변경
    */
    public class ChangeNodeCSys : GeomDrawLForm, GTS2D_adp.DBUpdateConnector
    {
        /// <summary>
        /// Has the same signature as viewCtrl_GetPoints, so UpdateByFixedPoint can be passed to
        /// Invoke when a point arrives off the UI thread.
        /// </summary>
        private delegate void UpdateViewCallback(double[] aValueType);

        #region Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnPreView;
        private System.Windows.Forms.GroupBox groupBox1;
        private MLib.MCommandTextBox txtAxisX;
        private System.Windows.Forms.Label lblAxisX;
        private MLib.MCommandTextBox txtOrg;
        private System.Windows.Forms.Label lblOrg;
        private GTS2D_adp.SelectButton btnSelectNodes;
        private System.Windows.Forms.CheckBox chkGlobalCSys;

        /// <summary>
        /// The origin from the last pick, already passed through ConvertUnitLengthCADOut;
        /// UpdateByFixedPoint writes it and shows it in txtOrg.
        /// </summary>
        private double _firstPoint_x;
        private double _firstPoint_z;
        /// <summary>
        /// The x-axis point from the last pick, converted in the same way and shown in txtAxisX.
        /// </summary>
        private double _secondPoint_x;
        private double _secondPoint_z;
        /// <summary>
        /// Marks which text box has a pick pending in the main window. The click handlers keep at
        /// most one of the two set, UpdateByFixedPoint clears it when the point arrives, and
        /// OnFormClosed reads both to cancel a pick left open.
        /// </summary>
        private bool _started1 = false;
        private bool _started2 = false;
        /// <summary>
        /// When set, AddPreviewData and Dlg2Data use the stored point for that input and skip
        /// parsing the text box.
        /// </summary>
        private bool _IsValidSavedCord1 = false;
        private bool _IsValidSavedCord2 = false; 

        #endregion

        #region Functions

        public ChangeNodeCSys()
        {
            // The controls must exist before ApplyLanguage overwrites their designer texts.
            InitializeComponent();
            ApplyLanguage();

            // 미리보기 타입 설정
            SetPreviewType(gdbAdapter.D_LABEL._CORD);
            // Subscribes to the shared ViewCtrl instance; OnClosing removes this subscription, so
            // each dialog instance adds and removes its own handler.
            InitHandler();
        }

        /// <summary>
        /// Implements DBUpdateConnector so OnHandleCreated can register the dialog with NotifyCtrl;
        /// notifications that arrive are ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components can be null when the designer added no container-owned components, so the
            // check avoids a null dereference.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Command

        /// <summary>
        /// Designer layout. btnPreView gets no Click handler here because InitHandler adds it.
        /// btnClose carries DialogResult.Cancel, and AcceptButton sends Enter to btnOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeNodeCSys));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnPreView = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtAxisX = new MLib.MCommandTextBox();
            this.lblAxisX = new System.Windows.Forms.Label();
            this.txtOrg = new MLib.MCommandTextBox();
            this.lblOrg = new System.Windows.Forms.Label();
            this.btnSelectNodes = new GTS2D_adp.SelectButton();
            this.chkGlobalCSys = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(223, 149);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(162, 149);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(43, 149);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 3;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnPreView
            // 
            this.btnPreView.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreView.Location = new System.Drawing.Point(12, 149);
            this.btnPreView.Name = "btnPreView";
            this.btnPreView.Size = new System.Drawing.Size(25, 23);
            this.btnPreView.TabIndex = 2;
            this.btnPreView.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtAxisX);
            this.groupBox1.Controls.Add(this.lblAxisX);
            this.groupBox1.Controls.Add(this.txtOrg);
            this.groupBox1.Controls.Add(this.lblOrg);
            this.groupBox1.Location = new System.Drawing.Point(12, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(266, 76);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // txtAxisX
            // 
            this.txtAxisX.InitData1 = null;
            this.txtAxisX.InitData2 = null;
            this.txtAxisX.Location = new System.Drawing.Point(127, 44);
            this.txtAxisX.Name = "txtAxisX";
            this.txtAxisX.Size = new System.Drawing.Size(133, 21);
            this.txtAxisX.TabIndex = 5;
            this.txtAxisX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAxisX
            // 
            this.lblAxisX.AutoSize = true;
            this.lblAxisX.Location = new System.Drawing.Point(7, 48);
            this.lblAxisX.Name = "lblAxisX";
            this.lblAxisX.Size = new System.Drawing.Size(68, 12);
            this.lblAxisX.TabIndex = 4;
            this.lblAxisX.Text = "x축 위의 점";
            this.lblAxisX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOrg
            // 
            this.txtOrg.InitData1 = null;
            this.txtOrg.InitData2 = null;
            this.txtOrg.Location = new System.Drawing.Point(127, 17);
            this.txtOrg.Name = "txtOrg";
            this.txtOrg.Size = new System.Drawing.Size(133, 21);
            this.txtOrg.TabIndex = 3;
            this.txtOrg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOrg
            // 
            this.lblOrg.AutoSize = true;
            this.lblOrg.Location = new System.Drawing.Point(7, 21);
            this.lblOrg.Name = "lblOrg";
            this.lblOrg.Size = new System.Drawing.Size(29, 12);
            this.lblOrg.TabIndex = 2;
            this.lblOrg.Text = "원점";
            this.lblOrg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btnSelectNodes.Location = new System.Drawing.Point(12, 12);
            this.btnSelectNodes.MultiSelectionMode = true;
            this.btnSelectNodes.Name = "btnSelectNodes";
            this.btnSelectNodes.OrgText = "";
            this.btnSelectNodes.SelectMode = true;
            this.btnSelectNodes.SelectType = GTS2D_adp.SelectType.SELECT_T_NODE;
            this.btnSelectNodes.Size = new System.Drawing.Size(266, 23);
            this.btnSelectNodes.TabIndex = 8;
            this.btnSelectNodes.TabStop = true;
            this.btnSelectNodes.Text = "절점 선택";
            this.btnSelectNodes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectNodes.UseVisualStyleBackColor = true;
            // 
            // chkGlobalCSys
            // 
            this.chkGlobalCSys.AutoSize = true;
            this.chkGlobalCSys.Location = new System.Drawing.Point(12, 124);
            this.chkGlobalCSys.Name = "chkGlobalCSys";
            this.chkGlobalCSys.Size = new System.Drawing.Size(128, 16);
            this.chkGlobalCSys.TabIndex = 9;
            this.chkGlobalCSys.Text = "초기 좌표계로 변경";
            this.chkGlobalCSys.UseVisualStyleBackColor = true;
            this.chkGlobalCSys.CheckedChanged += new System.EventHandler(this.chkGlobalCSys_CheckedChanged);
            // 
            // ChangeNodeCSys
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(290, 183);
            this.Controls.Add(this.chkGlobalCSys);
            this.Controls.Add(this.btnSelectNodes);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnPreView);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Name = "ChangeNodeCSys";
            this.Text = "절점좌표계 변경";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Replaces the fixed designer captions with strings from TM._LS, so the dialog follows the
        /// program's language setting.
        /// </summary>
        protected override void ApplyLanguage()
        {
            btnClose.Text = GTS2D_adp.TM._LS("IDS_CANCEL");
            btnOK.Text = GTS2D_adp.TM._LS("IDS_OK");
            lblAxisX.Text = GTS2D_adp.TM._LS("IDS_CMD_NODECSYS_AXIS_X");
            lblOrg.Text = GTS2D_adp.TM._LS("IDS_CMD_NODECSYS_ORG");
            btnSelectNodes.Text = GTS2D_adp.TM._LS("IDS_SELECT_NODE");
            chkGlobalCSys.Text = GTS2D_adp.TM._LS("IDS_CMD_NODECSYS_GLOBAL_CSYS");
            this.Text = GTS2D_adp.TM._LS("IDS_CMD_NODECSYS");
        }

        /// <summary>
        /// Text-box clicks start view picks, and selection changes refresh the preview. OnClosing
        /// removes the GetPoints and text-box handlers with new delegate objects, which still works
        /// because C# matches delegates by target and method.
        /// </summary>
        private void InitHandler()
        {
            GTS2D_adp.ViewCtrl view = GTS2D_adp.ViewCtrl.Instance;
            view.GetPoints += new GTS2D_adp.ViewCtrl.DelegateGetPoints(viewCtrl_GetPoints);

            txtOrg.Click += new EventHandler(mComTxtPoint1_Click);
            txtAxisX.Click += new EventHandler(mComTxtPoint2_Click);
            btnSelectNodes.SelectedKeyListChanged += new GTS2D_adp.SelectButton.SelectedKeyListChangedEventHandler(btnSelectNodes_SelectedKeyListChanged);
            btnPreView.Click += new EventHandler(btnPreView_Click);
        }

        /// <summary>
        /// Stores a point picked in the view as the origin or the x-axis point, depending on which
        /// text box started the pick. Only one pick is pending at a time, so the origin is checked
        /// first and the flag is cleared once the point is used. The two coordinates arrive as x
        /// then z and are converted with ConvertUnitLengthCADOut before display; for example, a
        /// pick at (1.5, 2) is shown as "1.5000, 2.0000".
        /// </summary>
        private void UpdateByFixedPoint(double[] aValueType)
        {
            // The adapter is needed only for unit conversion of the picked values.
            GTS2D_adp.DBAdapter pDBAdapter = GTS2D_adp.DBAdapter.GetDocPoint();

            if (_started1)
            {
                // aValueType[0] is taken as x and aValueType[1] as z, matching the x-z plane used
                // by T_CORD_CS.
                _firstPoint_x = aValueType[0];
                _firstPoint_z = aValueType[1];
                _firstPoint_x = pDBAdapter.mainAdapter.ConvertUnitLengthCADOut(_firstPoint_x);
                _firstPoint_z = pDBAdapter.mainAdapter.ConvertUnitLengthCADOut(_firstPoint_z);

                txtOrg.Text = String.Format("{0:F4}, {1:F4}", _firstPoint_x, _firstPoint_z);
                _started1 = false;
            }
            else if (_started2)
            {
                _secondPoint_x = aValueType[0];
                _secondPoint_z = aValueType[1];
                _secondPoint_x = pDBAdapter.mainAdapter.ConvertUnitLengthCADOut(_secondPoint_x);
                _secondPoint_z = pDBAdapter.mainAdapter.ConvertUnitLengthCADOut(_secondPoint_z);

                txtAxisX.Text = String.Format("{0:F4}, {1:F4}", _secondPoint_x, _secondPoint_z);
                _started2 = false;
            }
        }

        /// <summary>
        /// Builds the same T_CORD_CS as Dlg2Data, but sends it to AddPreviewCord instead of writing
        /// to the database. Any change to the parsing rules has to be made in both methods.
        /// </summary>
        protected override bool AddPreviewData()
        {
            // With no database connection there is nothing to preview, so false is returned
            // without a message.
            GTS2D_adp.DBAdapter pDBAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
                return false;
            List<uint> aKeyList = btnSelectNodes.GetSelectedKeyList();
            // An empty node selection shows a message and stops before any coordinates are read.
            if (aKeyList.Count < 1)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_NODE"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            T_CORD_CS pVal = new T_CORD_CS();

            // bCheck carries the global option to AddPreviewCord.
            pVal.bCheck = chkGlobalCSys.Checked;
            if (pVal.bCheck == false)
            {
                // A saved point from a view pick takes priority over the text box. Otherwise the
                // text must be exactly two comma-separated values; "1,2,3" or an empty box shows
                // the origin error.
                if (_IsValidSavedCord1 == true)
                {
                    pVal.dOriginX = _firstPoint_x;
                    pVal.dOriginZ = _firstPoint_z;
                }
                else
                {
                    string strTpOrg = txtOrg.Text;
                    // Splitting on ',' allows exactly one comma. For example, "3.5, -2" gives
                    // "3.5" and " -2", and the default TryParse accepts the leading space, so the
                    // origin is (3.5, -2).
                    string[] aOrg = strTpOrg.Split(new Char[] { ',' });
                    if (aOrg.Length != 2)
                    {
                        MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_NODECSYS_ERR_ORG"), GTS2D_adp.DBAdapter.GetProductName());
                        return false;
                    }

                    double dOrglnX, dOrglnZ;
                    // If either value fails to parse, no message is shown and the origin keeps the
                    // default values of a new T_CORD_CS.
                    if (Double.TryParse(aOrg[0], out dOrglnX) && Double.TryParse(aOrg[1], out dOrglnZ))
                    {
                        pVal.dOriginX = dOrglnX;
                        pVal.dOriginZ = dOrglnZ;
                    }
                }

                if (_IsValidSavedCord2 == true)
                {
                    pVal.dPtAxisX = _secondPoint_x;
                    pVal.dPtAxisZ = _secondPoint_z;
                }
                else
                {
                    string strAxisX = txtAxisX.Text;
                    string[] aAxisx = strAxisX.Split(new Char[] { ',' });
                    if (aAxisx.Length != 2)
                    {
                        MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_NODECSYS_ERR_AXIS_X"), GTS2D_adp.DBAdapter.GetProductName());
                        return false;
                    }

                    double dAxisxlnX, dAxisxlnZ;
                    if (Double.TryParse(aAxisx[0], out dAxisxlnX) && Double.TryParse(aAxisx[1], out dAxisxlnZ))
                    {
                        pVal.dPtAxisX = dAxisxlnX;
                        pVal.dPtAxisZ = dAxisxlnZ;
                    }
                }
            }
            else
            {
                // With the global option set, the preview uses a fixed frame: origin (0, 0) and
                // axis point (10, 0), which puts the x axis along global X. Only the direction
                // counts, so 10 is just a nonzero distance.
                pVal.dOriginX = 0;
                pVal.dOriginZ = 0;
                pVal.dPtAxisX = 10;
                pVal.dPtAxisZ = 0;
            }

            // Whether the preview was added is passed straight back to the caller.
            return pDBAdapter.meshAdapter.AddPreviewCord(aKeyList, pVal);
        }
        
        /// <summary>
        /// Only the text boxes are cleared. The picked coordinates, the saved-point flags and the
        /// global check box keep their values.
        /// </summary>
        public override void InitCtrls()
        {
            txtOrg.ResetText();
            txtOrg.Text = string.Empty;

            txtAxisX.ResetText();
            txtAxisX.Text = string.Empty;
        }

        /// <summary>
        /// Applies the dialog to the selected nodes. Unchecked, it assigns the local system through
        /// AddCord. Checked, it removes each node's system through DelCord, which returns the nodes
        /// to the global system. It returns false and leaves the dialog open when there is no
        /// selection or the input is malformed.
        /// </summary>
        public override bool Dlg2Data()
        {
            GTS2D_adp.DBAdapter pDBAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
                return false;
            // An empty selection is rejected before any input is read, so the origin and axis
            // errors only appear once at least one node is selected.
            List<uint> aKeyList = btnSelectNodes.GetSelectedKeyList();
            if (aKeyList.Count < 1)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_NODE"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            // A new T_CORD_CS is filled from the inputs in the same order as in AddPreviewData.
            T_CORD_CS pVal = new T_CORD_CS();

            pVal.bCheck = chkGlobalCSys.Checked;
            if (pVal.bCheck == false)
            {
                if (_IsValidSavedCord1 == true)
                {
                    pVal.dOriginX = _firstPoint_x;
                    pVal.dOriginZ = _firstPoint_z;
                }
                else
                {
                    string strTpOrg = txtOrg.Text;
                    string[] aOrg = strTpOrg.Split(new Char[] { ',' });
                    if (aOrg.Length != 2)
                    {
                        MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_NODECSYS_ERR_ORG"), GTS2D_adp.DBAdapter.GetProductName());
                        return false;
                    }

                    double dOrglnX, dOrglnZ;
                    // Unlike AddPreviewData, a value that fails to parse here shows the origin
                    // error and stops, so text such as "a, b" is never written to the database.
                    if (Double.TryParse(aOrg[0], out dOrglnX) && Double.TryParse(aOrg[1], out dOrglnZ))
                    {
                        pVal.dOriginX = dOrglnX;
                        pVal.dOriginZ = dOrglnZ;
                    }
                    else
                    {
                        MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_NODECSYS_ERR_ORG"), GTS2D_adp.DBAdapter.GetProductName());
                        return false;
                    }
                }

                if (_IsValidSavedCord2 == true)
                {
                    pVal.dPtAxisX = _secondPoint_x;
                    pVal.dPtAxisZ = _secondPoint_z;
                }
                else
                {
                    string strAxisX = txtAxisX.Text;
                    string[] aAxisx = strAxisX.Split(new Char[] { ',' });
                    if (aAxisx.Length != 2)
                    {
                        MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_NODECSYS_ERR_AXIS_X"), GTS2D_adp.DBAdapter.GetProductName());
                        return false;
                    }

                    double dAxisxlnX, dAxisxlnZ;
                    // The axis point follows the same rule: exactly two parseable values,
                    // otherwise the axis error is shown and false is returned.
                    if (Double.TryParse(aAxisx[0], out dAxisxlnX) && Double.TryParse(aAxisx[1], out dAxisxlnZ))
                    {
                        pVal.dPtAxisX = dAxisxlnX;
                        pVal.dPtAxisZ = dAxisxlnZ;
                    }
                    else
                    {
                        MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_NODECSYS_ERR_AXIS_X"), GTS2D_adp.DBAdapter.GetProductName());
                        return false;
                    }
                }
                
                // AddCord gets the whole key list and the single T_CORD_CS, so every selected node
                // gets the same local system.
                return pDBAdapter.meshAdapter.AddCord(aKeyList, pVal);
            }
            else
            {
                // The origin and axis inputs are not read in this branch, so leftover or malformed
                // text in them does not block the change.
                return pDBAdapter.meshAdapter.DelCord(aKeyList.ToArray());
            }
        }

        /// <summary>
        /// Runs on the form's Load event, so the dialog opens with both point boxes empty.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
        }

        ~ChangeNodeCSys()
        {
        }

        /// <summary>
        /// Registers for database update notifications only while a window handle exists; the
        /// matching disconnect is in OnHandleDestroyed.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            // The base handler runs first, so the handle exists before the dialog is registered.
            base.OnHandleCreated(e);
            GTS2D_adp.NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // The dialog is unregistered after the base handler, so no notification arrives once
            // the handle is gone.
            GTS2D_adp.NotifyCtrl.disconnect(this);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Without a database connection, only the view callback is removed. The preview is not
            // reset, and the text-box handlers stay attached.
            GTS2D_adp.DBAdapter pDBAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
            {
                base.OnClosing(e);
                GTS2D_adp.ViewCtrl.Instance.GetPoints -= new GTS2D_adp.ViewCtrl.DelegateGetPoints(viewCtrl_GetPoints);
                return;
            }
            // _IsPreviewData belongs to the base form. When a preview is shown, the _CORD preview
            // is switched off and the view redrawn, so the preview symbols disappear when the
            // dialog closes.
            if (_IsPreviewData)
            {
                pDBAdapter.mainAdapter.SetPreViewData(gdbAdapter.D_LABEL._CORD, false);
                pDBAdapter.mainAdapter.Redraw();
            }

            base.OnClosing(e);
            // The main adapter's create-dialog options are reset after the base closing logic.
            pDBAdapter.mainAdapter.ResetCreateDialogOption();
            GTS2D_adp.ViewCtrl view = GTS2D_adp.ViewCtrl.Instance;
            // Removes the view callback added in InitHandler; without this a closed dialog would
            // keep receiving picked points from the shared ViewCtrl instance.
            view.GetPoints -= new GTS2D_adp.ViewCtrl.DelegateGetPoints(viewCtrl_GetPoints);

            // Removing the click handlers stops a late click from starting a new pick while the
            // form is closing.
            txtOrg.Click -= new EventHandler(mComTxtPoint1_Click);
            txtAxisX.Click -= new EventHandler(mComTxtPoint2_Click);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            GTS2D_adp.DBAdapter pDBAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
            {
                base.OnFormClosed(e);
                return;
            }
            // A point pick started from one of the text boxes is still waiting in the main window,
            // so the CAD mode is cancelled to stop it from reporting a point after the dialog is
            // closed.
            if (_started1 || _started2)
            {
                // Both pick handlers start their pick through this main form, so it is also where
                // the pending pick is cancelled.
                GTS2D_adp.FormMainBase pMain = pDBAdapter.CtrlManager.FormMain;
                pMain.CancelCadMode();
            }

            base.OnFormClosed(e);
        }

        #region EventHandler

        /// <summary>
        /// The preview is cleared and the selection released only after Dlg2Data succeeds; on
        /// failure the dialog stays open with its state unchanged.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                CheckPreviewData(false);
                btnSelectNodes.DeselectSelectedKeys();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Unlike OK, Cancel always clears the preview and releases the selection before closing,
        /// whatever the input contains.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            CheckPreviewData(false);
            btnSelectNodes.DeselectSelectedKeys();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnPreView_Click(object sender, EventArgs e)
        {
            OnPreview();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clears the preview, the node selection and both text boxes, but leaves the dialog
            // open for new input.
            CheckPreviewData(true);
            btnSelectNodes.DeselectSelectedKeys();
            InitCtrls();
        }

        /// <summary>
        /// The origin and axis inputs are ignored when the global option is set, so they are
        /// disabled to show that.
        /// </summary>
        private void chkGlobalCSys_CheckedChanged(object sender, EventArgs e)
        {
            if (chkGlobalCSys.Checked == true)
            {
                // The chained assignment gives all four controls the same Enabled value in one
                // statement.
                lblOrg.Enabled = txtOrg.Enabled = lblAxisX.Enabled = txtAxisX.Enabled = false;
            }
            else
            {
                lblOrg.Enabled = txtOrg.Enabled = lblAxisX.Enabled = txtAxisX.Enabled = true;
            }
        }

        /// <summary>
        /// Starts a one-point pick in the view for the origin. Node selection is switched off so
        /// the click goes to the pick and does not select nodes. A pending x-axis pick is cancelled
        /// first, so at most one of the started flags is set at a time.
        /// </summary>
        public void mComTxtPoint1_Click(object sender, EventArgs e)
        {
            GTS2D_adp.DBAdapter pDBAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            pDBAdapter.isConnectDB();
            GTS2D_adp.FormMainBase pMain = pDBAdapter.CtrlManager.FormMain;
            // A second click on the same box while its pick is pending does nothing, so the pick
            // is not started twice.
            if (!_started1)
            {
                // Unchecking the select button stops view clicks from selecting nodes during the
                // pick; CadModeEnded turns it back on.
                btnSelectNodes.Checked = false;
                if (_started2)
                {
                    pMain.CancelCadMode();
                    _started2 = false;
                }

                // Starts the main form's one-point command. Its result comes back through the
                // GetPoints event to viewCtrl_GetPoints.
                pDBAdapter.CtrlManager.FormMain.ExecuteCommand("1point");
                _started1 = true;
            }
        }

        /// <summary>
        /// Does the same as mComTxtPoint1_Click, but for the x-axis point; a pending origin pick is
        /// cancelled first.
        /// </summary>
        public void mComTxtPoint2_Click(object sender, EventArgs e)
        {
            GTS2D_adp.DBAdapter pDBAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            pDBAdapter.isConnectDB();
            GTS2D_adp.FormMainBase pMain = pDBAdapter.CtrlManager.FormMain;
            if (!_started2)
            {
                // Same sequence as the origin click: turn off selection, cancel a pending origin
                // pick, then start the pick and set the flag.
                btnSelectNodes.Checked = false;
                if (_started1)
                {
                    pMain.CancelCadMode();
                    _started1 = false;
                }

                pDBAdapter.CtrlManager.FormMain.ExecuteCommand("1point");
                _started2 = true;
            }
        }

        /// <summary>
        /// Picked points can arrive off the UI thread, so the update is marshalled with Invoke
        /// before the text boxes are changed.
        /// </summary>
        public void viewCtrl_GetPoints(double[] aValueType)
        {
            // Invoke is synchronous, so the thread that raised GetPoints waits until
            // UpdateByFixedPoint has updated the text boxes on the UI thread.
            if (InvokeRequired)
            {
                UpdateViewCallback callback = new UpdateViewCallback(UpdateByFixedPoint);
                Invoke(callback, new Object[] { aValueType });
            }
            else
            {
                UpdateByFixedPoint(aValueType);
            }
        }

        /// <summary>
        /// Updates the preview whenever the node selection changes, so it follows the current
        /// nodes.
        /// </summary>
        private void btnSelectNodes_SelectedKeyListChanged(object sender, EventArgs e)
        {
            UpdatePreviewData();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is forwarded only when a database is connected and the main form exists;
            // otherwise the request is dropped without a message.
            GTS2D_adp.DBAdapter pDBAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB())
            {
                GTS2D_adp.FormMainBase pMain = pDBAdapter.CtrlManager.FormMain;
                if (pMain != null)
                {
                    pMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        #endregion

        /// <summary>
        /// Turns node selection back on once a point pick ends, undoing the Checked = false set
        /// when the pick was started.
        /// </summary>
        protected override void CadModeEnded()
        {
            btnSelectNodes.Checked = true;
        }
    }
}
