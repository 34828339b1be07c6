/*
 * Collects a pressure load from this dialog and turns the current pick into element keys and side
 * numbers before it is added to the model or drawn as a preview. The constructor hooks selection
 * changes to the preview refresh, and Load runs InitCtrls and then Data2Dlg. Dlg2Data and
 * AddPreviewData both write the control values into the one shared _data object and build parallel
 * key and side lists. Dlg2Data hands them to AddFprs and AddPreviewData hands them to
 * AddPreviewFprs. Apply, OK, Cancel and Reset call CheckPreviewData and clear the selection in
 * their own order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using CymeVio.Properties;
using MLib;

namespace CymeVio
{
    /// <summary>
    /// Dialog that defines pressure loads on selected mesh faces or element edges. It can preview
    /// the load before adding it to the model through the load adapter.
    /// </summary>
    public class FLIPPressureLoadForm : LFormBase
    {
        /// <summary>
        /// One load record reused by every apply and preview. Only Dlg2Data resets it, so after a
        /// preview it still holds the values that preview wrote until the next apply.
        /// </summary>
        private T_FPRS_CS _data = new T_FPRS_CS();

        #region Initialization

        public FLIPPressureLoadForm()
        {
            // InitializeComponent must run first because ApplyLanguage and SetPreviewType work on
            // controls it creates.
            InitializeComponent();
            ApplyLanguage();
            // The preview type is set before the selection event is hooked, so the first selection
            // change already draws the right preview kind.
            SetPreviewType(gdbAdapter.D_LABEL._FPRS);
            // Every change in the picked objects rebuilds the preview from the current dialog
            // values.
            this.groupSelectObject.SelectedKeyListChanged += new GroupSelectObject.SelectedKeyListChangedEventHandler(OnSelectedSelectedKeyListChangedGroupSelectObject);
        }

        /// <summary>
        /// Replaces the Korean texts set in the designer with strings looked up by key, so it has
        /// to run after InitializeComponent. It is called once, from the constructor.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.lblLset.Text = TM._LS("IDS_LOAD_SET");
            this.grpFprs.Text = TM._LS("IDS_CMD_PRESLOAD_VALUE");
            this.lblFunt.Text = TM._LS("IDS_FUNCTION");
            this.lblTangent.Text = TM._LS("IDS_CMD_TANGENTIAL_DIR");
            this.lblNormal.Text = TM._LS("IDS_CMD_NORMAL_DIRECTION");
            this.rdoLinear.Text = TM._LS("IDS_CMD_PRESLOAD_LINEAR");
            this.rdoUniform.Text = TM._LS("IDS_CMD_PRESLOAD_UNIFORM");

            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.btnCancel.Text = TM._LS("IDS_CLOSE");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.Text = TM._LS("IDS_CMD_PRESLOAD");
        }
        #endregion

        #region Functions of Form

        /// <summary>
        /// Runs on Load and again on Reset. It fills the load-set and function lists and binds the
        /// pressure edits and unit labels to the pressure unit type, which replaces the UnitType of
        /// 0 given in the designer.
        /// </summary>
        public override void InitCtrls()
        {
            this.cmbLset.Initialize();
            this.cmbFunt.Initialize();

            this.edtNormalP1.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);
            this.edtNormalP2.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);
            this.untNormal.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);

            this.edtTangentP1.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);
            this.edtTangentP2.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);
            this.untTangent.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);

            // P2 fields are live only for a linearly varying load. OnClickedRdoLoadType keeps the
            // same rule when the radio buttons change.
            this.lblP2.Enabled = this.rdoLinear.Checked;
            this.edtNormalP2.Enabled = this.rdoLinear.Checked;
            this.edtTangentP2.Enabled = this.rdoLinear.Checked;
        }

        /// <summary>
        /// Empty, so Load and Reset copy nothing from _data back into the controls.
        /// </summary>
        public override void Data2Dlg()
        {

        }

        /// <summary>
        /// Copies the dialog into _data and adds the pressure load. Returns false when no database
        /// is connected, no edge side is picked for object type 1, or the adapter rejects the load.
        /// The callers keep the selection in that case.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return false;

            // Resets _data first so no value left over from a preview or an earlier apply leaks
            // into this load.
            _data.Initialize();
            // The load set goes in twice: its key here in LsetK, and its display text as a
            // separate argument to AddFprs.
            _data.LsetK = this.cmbLset.GetCurSelKey();
            // The object type is the selector's index, so it follows the order of SelectTypeList
            // in InitializeComponent: 0 is SIN_FPRS_PMESH and 1 is SIN_EDGE. With the designer's
            // index of -1 neither branch below runs, and the keys go out as picked with an empty
            // side list.
            _data.nObjectType = groupSelectObject.SelectedIndex;
            // The load type is coded as 0 for uniform and 1 for linear.
            if (this.rdoUniform.Checked) { _data.nLoadType = 0; }
            else { _data.nLoadType = 1; }

            _data.dNormalP1 = this.edtNormalP1.GetValue();
            _data.dNormalP2 = this.edtNormalP2.GetValue();
            _data.dTagentP1 = this.edtTangentP1.GetValue();
            _data.dTagentP2 = this.edtTangentP2.GetValue();
            _data.BaseFuncK = this.cmbFunt.GetCurSelKey();

            // For object type 0 (mesh sets), the outer element sides of the picked sets are loaded.
            List<uint> selectedKeyList = groupSelectObject.GetSelectedKeyList();
            List<int> sideList = new List<int>();
            if (_data.nObjectType == 0)
            {
                List<uint> elemKeyList = new List<uint>();
                // GetOuterElemSides fills elemKeyList and sideList from the picked sets, with null
                // as its second argument. AddFprs therefore receives element keys rather than
                // mesh-set keys.
                adapter.meshAdapter.GetOuterElemSides(selectedKeyList, null, elemKeyList, sideList);
                selectedKeyList = elemKeyList;
            }

            // For object type 1, each selected key must be paired with the side picked on it. The
            // keys and sides are then passed as two parallel lists of equal order.
            if (_data.nObjectType == 1)
            {
                List<uint> matchedKeyList = new List<uint>();
                Dictionary<uint, EdgeSide> selectedEdgeDictionary = groupSelectObject.GetSelectedEdgeDictionary();

                // Fills matchedKeyList and sideList together, keeping only keys that have an entry
                // in the edge dictionary.
                EdgeSide.GetMatchedKeySideArray(selectedKeyList, selectedEdgeDictionary, matchedKeyList, sideList);

                // Example: three edges are picked but only two have an entry in the edge
                // dictionary, so two keys and two sides go on. If none have an entry, the message
                // is shown and nothing is added.
                if (matchedKeyList.Count < 1)
                {
                    System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_EDGE"), DBAdapter.GetProductName());
                    return false;
                }

                // From here on only the matched keys are sent, so a key with no picked side is
                // dropped.
                selectedKeyList = matchedKeyList;
            }

            // A rejection by the adapter returns false with no message from this dialog. Apply and
            // OK then keep the preview, the selection and the dialog as they are.
            if (!adapter.loadAdapter.AddFprs(selectedKeyList, sideList, _data, this.cmbLset.Text))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the preview load from the current controls, the same way Dlg2Data does, but sends
        /// it to the preview store rather than to the model.
        /// </summary>
        protected override bool AddPreviewData()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return false;

            // Unlike Dlg2Data, this path does not call _data.Initialize and does not write LsetK.
            // The load set reaches the preview only as the combo text.
            _data.nObjectType = this.groupSelectObject.SelectedIndex;
            // The function key is read with GetCurFuncKey here, while Dlg2Data uses GetCurSelKey.
            _data.BaseFuncK = this.cmbFunt.GetCurFuncKey();
            _data.nLoadType = this.rdoUniform.Checked ? 0 : 1;
            _data.dNormalP1 = this.edtNormalP1.GetValue();
            _data.dNormalP2 = this.edtNormalP2.GetValue();
            _data.dTagentP1 = this.edtTangentP1.GetValue();
            _data.dTagentP2 = this.edtTangentP2.GetValue();

            // For object type 0 the picked keys are passed unchanged with an empty side list. No
            // outer-side lookup is done on this path.
            List<uint> selectedKeyList = groupSelectObject.GetSelectedKeyList();              
            List<int> sideList = new List<int>();

            // Same key and side pairing as in Dlg2Data, so the preview shows the same edges that
            // Apply would load.
            if (_data.nObjectType == 1)
            {
                List<uint> matchedKeyList = new List<uint>();
                Dictionary<uint, EdgeSide> selectedEdgeDictionary = groupSelectObject.GetSelectedEdgeDictionary();

                EdgeSide.GetMatchedKeySideArray(selectedKeyList, selectedEdgeDictionary, matchedKeyList, sideList);

                if (matchedKeyList.Count < 1)
                {
                    System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_EDGE"), DBAdapter.GetProductName());
                    return false;
                }

                selectedKeyList = matchedKeyList;
            }

            // The adapter's result is returned as is, and no message is shown on false.
            return adapter.loadAdapter.AddPreviewFprs(selectedKeyList, sideList, _data, this.cmbLset.Text);
        }

        #endregion

        #region Event

        /// <summary>
        /// InitCtrls runs before Data2Dlg so the lists and unit types exist before any values would
        /// be written into them.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }

        private void OnClickedBtnLset(object sender, EventArgs e)
        {
            // The load-set editor is modal. It is disposed after ShowDialog because WinForms does
            // not dispose a form shown modally when it closes.
            LoadSet load_set_form = new LoadSet();
            load_set_form.SetInitPos(MLib.MFormBaseInitPos.PARENT_RIGHT, 0, 0);
            load_set_form.ShowDialog(this);
            load_set_form.Dispose();
        }
        
        /// <summary>
        /// Both radio buttons have this handler on their Click event, so the P2 fields follow
        /// whichever one is checked after the click.
        /// </summary>
        private void OnClickedRdoLoadType(object sender, EventArgs e)
        {
            if (this.rdoLinear.Checked)
            {
                this.lblP2.Enabled = true;
                this.edtNormalP2.Enabled = true;
                this.edtTangentP2.Enabled = true;
            }
            else
            {
                this.lblP2.Enabled = false;
                this.edtNormalP2.Enabled = false;
                this.edtTangentP2.Enabled = false;
            }
        }

        private void OnClickedBtnFunt(object sender, System.EventArgs e)
        {
            // Opened modally on the right of this dialog, then disposed, the same way as the
            // load-set editor.
            BaseFunction formBaseFunction = new BaseFunction();
            formBaseFunction.SetInitPos(MLib.MFormBaseInitPos.PARENT_RIGHT, 0, 0);
            // A key is handed to the function editor only when an entry after the first is chosen.
            // Otherwise it opens with no current function.
            if (this.cmbFunt.SelectedIndex > 0)
            {
                formBaseFunction.CurKey = this.cmbFunt.GetCurSelKey();
            }
            formBaseFunction.ShowDialog(this);
            formBaseFunction.Dispose();
        }

        private void OnClickedBtnPreview(object sender, System.EventArgs e)
        {
            OnPreview();
        }

        private void OnClickedBtnReset(object sender, System.EventArgs e)
        {
            // The preview is handled before the selection is dropped and the controls are
            // re-initialised. The controls are then rebuilt from scratch with InitCtrls and
            // Data2Dlg.
            CheckPreviewData(true);
            // Deselecting runs only when something is picked. InitCtrls and Data2Dlg run in both
            // cases.
            List<uint> selectedKeyList = groupSelectObject.GetSelectedKeyList();
            if (selectedKeyList.Count > 0)
            {
                groupSelectObject.DeselectSelectedKeys();
            }
            InitCtrls();
            Data2Dlg();
        }

        private void OnClickedBtnApply(object sender, System.EventArgs e)
        {
            if (Dlg2Data())
            {
                // The preview and selection are cleared only after the load was added. A failed
                // apply leaves both in place so the user can correct the values and retry.
                CheckPreviewData(false);
                groupSelectObject.DeselectSelectedKeys();
            }
        }

        private void OnClickedBtnOK(object sender, System.EventArgs e)
        {
            // Same steps as Apply, and the dialog closes only when the load was added.
            if (Dlg2Data())
            {
                CheckPreviewData(false);
                groupSelectObject.DeselectSelectedKeys();
                // DialogResult is set before Close so the caller sees OK, not the result a plain
                // close would give.
                this.DialogResult = DialogResult.OK;
                Close();
            }

        }

        private void OnClickedBtnCancel(object sender, System.EventArgs e)
        {
            // Preview and selection cleanup runs only when something is still selected. With an
            // empty selection the dialog just closes.
            List<uint> selectedKeyList = groupSelectObject.GetSelectedKeyList();
            if (selectedKeyList.Count > 0)
            {
                CheckPreviewData(false);
                groupSelectObject.DeselectSelectedKeys();                
            }
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Raised for each change of the picked keys. The rebuild itself is done by
        /// UpdatePreviewData.
        /// </summary>
        private void OnSelectedSelectedKeyListChangedGroupSelectObject(object sender, EventArgs e)
        {
            UpdatePreviewData();
        }

        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // The adapter comes from the GTS2D_adp namespace here, not from gdbAdapter.
            GTS2D_adp.DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();
            // Online help goes through the main form, so it is skipped when no database document
            // is connected or the main form is absent.
            if (!adapter.isConnectDB()) return;

            if (adapter.CtrlManager.FormMain != null)
            {
                adapter.CtrlManager.FormMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
        #endregion

        /// <summary>
        /// Holds the designer components that take it in their constructors: the combo boxes, unit
        /// labels and unit edits. Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 仕事をしているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The components are released only when disposing is true, following the standard
            // pattern that skips managed objects on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbLset = new GTS2D_adp.LoadSetComboBox(this.components);
            this.lblLset = new System.Windows.Forms.Label();
            this.btnLset = new System.Windows.Forms.Button();
            this.groupSelectObject = new GroupSelectObject();
            this.picFprs = new System.Windows.Forms.PictureBox();
            this.grpFprs = new System.Windows.Forms.GroupBox();
            this.btnFunt = new System.Windows.Forms.Button();
            this.cmbFunt = new GTS2D_adp.FunctionComboBox(this.components);
            this.lblFunt = new System.Windows.Forms.Label();
            this.lblP2 = new System.Windows.Forms.Label();
            this.lblP1 = new System.Windows.Forms.Label();
            this.lblTangent = new System.Windows.Forms.Label();
            this.untTangent = new GTS2D_adp.UnitLable(this.components);
            this.edtTangentP2 = new GTS2D_adp.UnitText(this.components);
            this.edtTangentP1 = new GTS2D_adp.UnitText(this.components);
            this.lblNormal = new System.Windows.Forms.Label();
            this.untNormal = new GTS2D_adp.UnitLable(this.components);
            this.edtNormalP2 = new GTS2D_adp.UnitText(this.components);
            this.edtNormalP1 = new GTS2D_adp.UnitText(this.components);
            this.rdoLinear = new System.Windows.Forms.RadioButton();
            this.rdoUniform = new System.Windows.Forms.RadioButton();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picFprs)).BeginInit();
            this.grpFprs.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbLset
            // 
            this.cmbLset.FormattingEnabled = true;
            this.cmbLset.IsMeasuring = true;
            this.cmbLset.Location = new System.Drawing.Point(76, 13);
            this.cmbLset.Name = "cmbLset";
            this.cmbLset.Size = new System.Drawing.Size(176, 20);
            this.cmbLset.TabIndex = 1;
            // 
            // lblLset
            // 
            this.lblLset.AutoSize = true;
            this.lblLset.Location = new System.Drawing.Point(13, 17);
            this.lblLset.Name = "lblLset";
            this.lblLset.Size = new System.Drawing.Size(53, 12);
            this.lblLset.TabIndex = 0;
            this.lblLset.Text = "하중세트";
            // 
            // btnLset
            // 
            this.btnLset.Image = global::CymeVio.Properties.Resources.Load_16;
            this.btnLset.Location = new System.Drawing.Point(258, 11);
            this.btnLset.Name = "btnLset";
            this.btnLset.Size = new System.Drawing.Size(25, 23);
            this.btnLset.TabIndex = 2;
            this.btnLset.UseVisualStyleBackColor = true;
            this.btnLset.Click += new System.EventHandler(this.OnClickedBtnLset);
            // 
            // groupSelectObject
            //
            this.groupSelectObject.SelectedIndex = -1;
            this.groupSelectObject.SelectTypeList.Add(SelectType.SIN_FPRS_PMESH);
            this.groupSelectObject.SelectTypeList.Add(SelectType.SIN_EDGE);
            this.groupSelectObject.AutoSize = true;
            this.groupSelectObject.Location = new System.Drawing.Point(11, 40);
            this.groupSelectObject.Name = "groupSelectObject";
            this.groupSelectObject.Size = new System.Drawing.Size(272, 76);
            this.groupSelectObject.TabIndex = 3;
            // 
            // picFprs
            // 
            this.picFprs.BackColor = System.Drawing.Color.White;
            this.picFprs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picFprs.Image = global::CymeVio.Properties.Resources.flip_pressure;
            this.picFprs.Location = new System.Drawing.Point(11, 123);
            this.picFprs.Name = "picFprs";
            this.picFprs.Size = new System.Drawing.Size(271, 143);
            this.picFprs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picFprs.TabIndex = 4;
            this.picFprs.TabStop = false;
            // 
            // grpFprs
            // 
            this.grpFprs.Controls.Add(this.btnFunt);
            this.grpFprs.Controls.Add(this.cmbFunt);
            this.grpFprs.Controls.Add(this.lblFunt);
            this.grpFprs.Controls.Add(this.lblP2);
            this.grpFprs.Controls.Add(this.lblP1);
            this.grpFprs.Controls.Add(this.lblTangent);
            this.grpFprs.Controls.Add(this.untTangent);
            this.grpFprs.Controls.Add(this.edtTangentP2);
            this.grpFprs.Controls.Add(this.edtTangentP1);
            this.grpFprs.Controls.Add(this.lblNormal);
            this.grpFprs.Controls.Add(this.untNormal);
            this.grpFprs.Controls.Add(this.edtNormalP2);
            this.grpFprs.Controls.Add(this.edtNormalP1);
            this.grpFprs.Controls.Add(this.rdoLinear);
            this.grpFprs.Controls.Add(this.rdoUniform);
            this.grpFprs.Location = new System.Drawing.Point(11, 273);
            this.grpFprs.Name = "grpFprs";
            this.grpFprs.Size = new System.Drawing.Size(271, 158);
            this.grpFprs.TabIndex = 4;
            this.grpFprs.TabStop = false;
            this.grpFprs.Text = "하중값";
            // 
            // btnFunt
            // 
            this.btnFunt.Image = global::CymeVio.Properties.Resources.Function_16;
            this.btnFunt.Location = new System.Drawing.Point(239, 125);
            this.btnFunt.Name = "btnFunt";
            this.btnFunt.Size = new System.Drawing.Size(25, 23);
            this.btnFunt.TabIndex = 14;
            this.btnFunt.UseVisualStyleBackColor = true;
            this.btnFunt.Click += new System.EventHandler(this.OnClickedBtnFunt);
            // 
            // cmbFunt
            // 
            this.cmbFunt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFunt.FormattingEnabled = true;
            this.cmbFunt.IsMeasuring = true;
            this.cmbFunt.Location = new System.Drawing.Point(72, 127);
            this.cmbFunt.Name = "cmbFunt";
            this.cmbFunt.Size = new System.Drawing.Size(161, 20);
            this.cmbFunt.TabIndex = 13;
            // 
            // lblFunt
            // 
            this.lblFunt.AutoSize = true;
            this.lblFunt.Location = new System.Drawing.Point(7, 130);
            this.lblFunt.Name = "lblFunt";
            this.lblFunt.Size = new System.Drawing.Size(29, 12);
            this.lblFunt.TabIndex = 12;
            this.lblFunt.Text = "함수";
            // 
            // lblP2
            // 
            this.lblP2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblP2.Location = new System.Drawing.Point(137, 48);
            this.lblP2.Name = "lblP2";
            this.lblP2.Size = new System.Drawing.Size(62, 21);
            this.lblP2.TabIndex = 3;
            this.lblP2.Text = "P2";
            this.lblP2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblP1
            // 
            this.lblP1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblP1.Location = new System.Drawing.Point(72, 48);
            this.lblP1.Name = "lblP1";
            this.lblP1.Size = new System.Drawing.Size(62, 21);
            this.lblP1.TabIndex = 2;
            this.lblP1.Text = "P1";
            this.lblP1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTangent
            // 
            this.lblTangent.AutoSize = true;
            this.lblTangent.Location = new System.Drawing.Point(7, 104);
            this.lblTangent.Name = "lblTangent";
            this.lblTangent.Size = new System.Drawing.Size(53, 12);
            this.lblTangent.TabIndex = 8;
            this.lblTangent.Text = "접선방향";
            // 
            // untTangent
            // 
            this.untTangent.AutoSize = true;
            this.untTangent.Location = new System.Drawing.Point(202, 104);
            this.untTangent.Name = "untTangent";
            this.untTangent.Size = new System.Drawing.Size(65, 12);
            this.untTangent.TabIndex = 11;
            this.untTangent.Text = "tonf/mm^2";
            this.untTangent.UnitType = ((UInt16)(0));
            // 
            // edtTangentP2
            // 
            this.edtTangentP2.Location = new System.Drawing.Point(137, 99);
            this.edtTangentP2.Name = "edtTangentP2";
            this.edtTangentP2.Size = new System.Drawing.Size(62, 21);
            this.edtTangentP2.TabIndex = 10;
            this.edtTangentP2.Text = "0";
            this.edtTangentP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtTangentP2.TransValue = true;
            this.edtTangentP2.UnitType = ((UInt16)(0));
            this.edtTangentP2.UnitValue = 0.0D;
            this.edtTangentP2.valueTypeDouble = true;
            // 
            // edtTangentP1
            // 
            this.edtTangentP1.Location = new System.Drawing.Point(72, 99);
            this.edtTangentP1.Name = "edtTangentP1";
            this.edtTangentP1.Size = new System.Drawing.Size(62, 21);
            this.edtTangentP1.TabIndex = 9;
            this.edtTangentP1.Text = "0";
            this.edtTangentP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtTangentP1.TransValue = true;
            this.edtTangentP1.UnitType = ((UInt16)(0));
            this.edtTangentP1.UnitValue = 0.0D;
            this.edtTangentP1.valueTypeDouble = true;
            // 
            // lblNormal
            // 
            this.lblNormal.AutoSize = true;
            this.lblNormal.Location = new System.Drawing.Point(7, 77);
            this.lblNormal.Name = "lblNormal";
            this.lblNormal.Size = new System.Drawing.Size(53, 12);
            this.lblNormal.TabIndex = 4;
            this.lblNormal.Text = "법선방향";
            // 
            // untNormal
            // 
            this.untNormal.AutoSize = true;
            this.untNormal.Location = new System.Drawing.Point(202, 77);
            this.untNormal.Name = "untNormal";
            this.untNormal.Size = new System.Drawing.Size(65, 12);
            this.untNormal.TabIndex = 7;
            this.untNormal.Text = "tonf/mm^2";
            this.untNormal.UnitType = ((UInt16)(0));
            // 
            // edtNormalP2
            // 
            this.edtNormalP2.Location = new System.Drawing.Point(137, 72);
            this.edtNormalP2.Name = "edtNormalP2";
            this.edtNormalP2.Size = new System.Drawing.Size(62, 21);
            this.edtNormalP2.TabIndex = 6;
            this.edtNormalP2.Text = "0";
            this.edtNormalP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtNormalP2.TransValue = true;
            this.edtNormalP2.UnitType = ((UInt16)(0));
            this.edtNormalP2.UnitValue = 0.0D;
            this.edtNormalP2.valueTypeDouble = true;
            // 
            // edtNormalP1
            // 
            this.edtNormalP1.Location = new System.Drawing.Point(72, 72);
            this.edtNormalP1.Name = "edtNormalP1";
            this.edtNormalP1.Size = new System.Drawing.Size(62, 21);
            this.edtNormalP1.TabIndex = 5;
            this.edtNormalP1.Text = "0";
            this.edtNormalP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtNormalP1.TransValue = true;
            this.edtNormalP1.UnitType = ((UInt16)(0));
            this.edtNormalP1.UnitValue = 0.0D;
            this.edtNormalP1.valueTypeDouble = true;
            // 
            // rdoLinear
            // 
            this.rdoLinear.AutoSize = true;
            this.rdoLinear.Location = new System.Drawing.Point(122, 21);
            this.rdoLinear.Name = "rdoLinear";
            this.rdoLinear.Size = new System.Drawing.Size(95, 16);
            this.rdoLinear.TabIndex = 1;
            this.rdoLinear.TabStop = true;
            this.rdoLinear.Text = "선형변화하중";
            this.rdoLinear.UseVisualStyleBackColor = true;
            this.rdoLinear.Click += new System.EventHandler(this.OnClickedRdoLoadType);
            // 
            // rdoUniform
            // 
            this.rdoUniform.AutoSize = true;
            this.rdoUniform.Checked = true;
            this.rdoUniform.Location = new System.Drawing.Point(7, 21);
            this.rdoUniform.Name = "rdoUniform";
            this.rdoUniform.Size = new System.Drawing.Size(83, 16);
            this.rdoUniform.TabIndex = 0;
            this.rdoUniform.TabStop = true;
            this.rdoUniform.Text = "등분포하중";
            this.rdoUniform.UseVisualStyleBackColor = true;
            this.rdoUniform.Click += new System.EventHandler(this.OnClickedRdoLoadType);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(228, 437);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(54, 23);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.OnClickedBtnApply);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(168, 437);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(54, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "닫기";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.OnClickedBtnCancel);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(108, 437);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(54, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnClickedBtnOK);
            // 
            // btnPreview
            // 
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(11, 437);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 5;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.OnClickedBtnPreview);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(41, 437);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.OnClickedBtnReset);
            // 
            // FLIPPressureLoadForm
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(294, 477);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.grpFprs);
            this.Controls.Add(this.picFprs);
            this.Controls.Add(this.groupSelectObject);
            this.Controls.Add(this.btnLset);
            this.Controls.Add(this.lblLset);
            this.Controls.Add(this.cmbLset);
            this.Name = "FLIPPressureLoadForm";
            this.Text = "압력하중 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.picFprs)).EndInit();
            this.grpFprs.ResumeLayout(false);
            this.grpFprs.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GTS2D_adp.LoadSetComboBox cmbLset;
        private System.Windows.Forms.Label lblLset;
        private System.Windows.Forms.Button btnLset;
        /// <summary>
        /// Supplies the object type index, the picked keys and the picked edge sides that Dlg2Data
        /// and AddPreviewData pair up. Its SelectedKeyListChanged event drives the preview.
        /// </summary>
        private GroupSelectObject groupSelectObject;
        private System.Windows.Forms.PictureBox picFprs;
        private System.Windows.Forms.GroupBox grpFprs;
        private System.Windows.Forms.Label lblP2;
        private System.Windows.Forms.Label lblP1;
        private System.Windows.Forms.Label lblTangent;
        private GTS2D_adp.UnitLable untTangent;
        private GTS2D_adp.UnitText edtTangentP2;
        private GTS2D_adp.UnitText edtTangentP1;
        private System.Windows.Forms.Label lblNormal;
        private GTS2D_adp.UnitLable untNormal;
        private GTS2D_adp.UnitText edtNormalP2;
        private GTS2D_adp.UnitText edtNormalP1;
        private System.Windows.Forms.RadioButton rdoLinear;
        private System.Windows.Forms.RadioButton rdoUniform;
        private System.Windows.Forms.Label lblFunt;
        private System.Windows.Forms.Button btnFunt;
        /// <summary>
        /// Function list: Dlg2Data reads its selected key into BaseFuncK, and OnClickedBtnFunt
        /// passes that key to the function editor only for an index above 0.
        /// </summary>
        private GTS2D_adp.FunctionComboBox cmbFunt;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnReset;
    }
}
