/*
 * Collects the options for the mesh adapter's GridMesh operation over surfaces or line-closed
 * areas picked in the model, with optional corner points. The form joins the designer controls
 * with adapter controls built in code, sets their texts from localized strings, and resets every
 * input through InitCtrls each time it loads. Preview, Apply and OK read the same inputs (selected
 * keys, corner coordinates, element size, trapezoid and higher-order options, ground material key
 * and mesh set name) and pass them to GridMeshPreview or GridMesh. Apply and OK clear any preview
 * first and drop both selections on success. OK and Close then close the dialog, while switching
 * between surface and area mode clears both selections and changes what the object button picks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;
using MLib;

using REAL = System.Double;

namespace CymeVio
{
    public partial class GridMesh : LFormBase
    {
        /// <summary>
        /// Ground material model types offered by cmbAttr; InitCtrls refills it with four entries
        /// on each load.
        /// </summary>
        List<D_GMAT_MODEL> _gmatType = new List<D_GMAT_MODEL>();
        /// <summary>
        /// The order matters: InitializeUserComponent creates btnSelectCornerPoints,
        /// btnSelectObjects and the other adapter controls that ApplyLanguage and InitHandler use,
        /// so both must run after it or they would touch null fields.
        /// </summary>
        public GridMesh()
        {
            InitializeComponent();
            InitializeUserComponent();

            this.ApplyLanguage();
            this.InitHandler();
        }

        /// <summary>
        /// Replaces the designer's texts with strings looked up by resource key through TM._LS; for
        /// the corner point button both Text and OrgText are set, for the object button only Text.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.grpMeshSize.Text = TM._LS("IDS_CMD_MAPMESH_MESH_SIZE");
            this.rdoDivision.Text = TM._LS("IDS_CMD_MAPMESH_DIVISION");
            this.rdoElementSize.Text = TM._LS("IDS_CMD_MAPMESH_ELEM_SIZE");
            this.btnOk.Text = TM._LS("IDS_OK");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.chkAllowTrapezoid.Text = TM._LS("IDS_CMD_GRIDMESH_PATTERN2");
            this.grpAttribute.Text = TM._LS("IDS_GMAT");
            this.grpMeshSet.Text = TM._LS("IDS_MESH_SET");
            this.frmObject.Text = TM._LS("IDS_SELECT_OBJECT");
            this.btnSelectCornerPoints.Text = this.btnSelectCornerPoints.OrgText = TM._LS("IDS_CMD_MAPMESH_SEL_CORNER_POINT");
            this.btnSelectObjects.Text = TM._LS("IDS_CMD_SELECT_SURFACE"); 
            this.rdoSurface.Text = TM._LS("IDS_SURFACE");
            this.rdoArea.Text = TM._LS("IDS_CMD_MAPMESH_AREA");
            this.chkAddNewMeshset.Text = TM._LS("IDS_CMD_MESH_OPT_ADDNAME");
            this.chkGenerate.Text = TM._LS("IDS_CMD_MAPMESH_GENERATE");
            this.Text = TM._LS("IDS_CMD_GRIDMESH");
            this.chkUseAssigned.Text = TM._LS("IDS_CMD_AUTOMESH_USE_ASSIGNED_GMAT");
        }

        /// <summary>
        /// Called from the Load handler, so each load puts the controls back into their starting
        /// state: four material types, element-size mode with a default of one length unit, surface
        /// selection mode, a refreshed mesh set list and the new-mesh-set option checked.
        /// </summary>
        public override void InitCtrls()
        {
            // 해당 국가 버전에서는 체크박스를 숨긴다.
            if (DBAdapter.GetNationCode() == EN_NATION_CODE.JAPAN)
            {
                // Hiding alone would keep the designer's checked state, so the box is also
                // unchecked and Dlg2Data and the preview then pass false for the assigned-material
                // option.
                this.chkUseAssigned.Hide();
                this.chkUseAssigned.Checked = false;
            }

            //Material Attribute
            this.edtAttr.SetCombo(this.cmbAttr);
            // The edit box and the combo are linked both ways; Dlg2Data and the preview read the
            // chosen material key from edtAttr.
            this.cmbAttr.SetEdit(this.edtAttr);
            // Cleared first because InitCtrls runs on every load; without it each reload would
            // append the four types again.
            _gmatType.Clear();
            _gmatType.Add(D_GMAT_MODEL.TUNNEL);
            _gmatType.Add(D_GMAT_MODEL.GROUND);
            _gmatType.Add(D_GMAT_MODEL.TEMPORARY);
            _gmatType.Add(D_GMAT_MODEL.SHELL);
            _gmatType.TrimExcess();
            cmbAttr.ChangeGmatType(_gmatType);

            //MeshSize
            this.rdoElementSize.Checked = true;
            this.txtElementSize.SetUnitType(D_UNITSYS._LENGTH);
            this.ulbElementSize.SetUnitType(D_UNITSYS._LENGTH);
            // Division mode is disabled here, so only element size can be chosen in the UI,
            // although rdoMSize_CheckedChanged still handles both states.
            this.rdoDivision.Enabled = false;

            DBAdapter db = DBAdapter.GetDocPoint();
            // Default element size 1.0; with a connected database it passes through
            // ConvertTgtUnitData2CurUnit for the length unit before display, otherwise 1.0 is
            // shown as is.
            double size = 1.0;
            
            if(db.isConnectDB())
            {
                D_UNIT_INDEX index = new D_UNIT_INDEX(true);
                size = db.mainAdapter.ConvertTgtUnitData2CurUnit(index, D_UNITSYS._LENGTH, size);
            }
            this.txtElementSize.SetValue(size);
            
            //ObjectSelectButton
            this.rdoSurface.Checked = true;
            // Replaces the MESH select type set in InitializeUserComponent with SURF, disables
            // corner points and clears any earlier selection.
            this.UpdateSelectButtonState();

            //NameCombo
            this.UpdateNameCombo();
            this.chkAddNewMeshset.Checked = true;
        }

        /// <summary>
        /// Rebuilds the mesh set list from the database with one entry per key from GetMeshKeyList,
        /// showing each mesh's strName in key-list order; equal names are not merged. The drop-down
        /// handler calls it again, so meshes made by Apply show up without reopening the form.
        /// </summary>
        private void UpdateNameCombo()
        {
            this.cmbMeshSet.Items.Clear();
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keyList;
            // The returned count, not keyList.Length, bounds the loop, so only the first count
            // keys are read.
            int count = db.meshAdapter.GetMeshKeyList(out keyList);
            for (int i = 0; i < count; ++i)
            {
                T_MESH_CS mesh = new T_MESH_CS();
                db.meshAdapter.GetMesh(keyList[i], mesh);
                this.cmbMeshSet.Items.Add(mesh.strName);
            }
        }

        /// <summary>
        /// Runs the mesh generation from the current inputs. It returns false without calling
        /// GridMesh when no database is connected or no object is selected, and otherwise returns
        /// GridMesh's result; btnOk_Click and btnApply_Click call it right after clearing the
        /// preview.
        /// </summary>
        public override bool Dlg2Data()
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false) return false;

            List<uint> surfaceKeys; // 면 객체 Key
            List<uint> areaKeys = btnSelectObjects.GetSelectedKeyList(); // 영역 객체 Key
            List<uint> vertexKeys = btnSelectCornerPoints.GetSelectedKeyList(); // 정점 객체 Key
            surfaceKeys = new List<uint>();
            List<REAL> pCX = new List<REAL>();
            List<REAL> pCY = new List<REAL>();
            T_PONT_CS pont = new T_PONT_CS();
            // Each selected point's x goes to pCX and its z to pCY, so corners are passed as x–z
            // pairs in selection order; with no points selected both lists stay empty.
            for(int i = 0; i < vertexKeys.Count; ++i)
            {
                db.geomAdapter.GetPont(vertexKeys[i], pont);
                pCX.Add(pont.x);
                pCY.Add(pont.z);
            }

            // 단일 면 객체 선택
            if (areaKeys.Count < 1) return false;

            // 0 for surface mode, 1 for line-closed area mode.
            int meshMethod = 0;
            if (this.rdoArea.Checked) meshMethod = 1;

            int meshSizeType = 0; //0 : ElementSize, 1 : Division
            if (this.rdoDivision.Checked) meshSizeType = 1;

            // The size is passed twice, as the real element size and cast to int for the count
            // argument: 2.7 gives 2.7 and 2, and a positive size below 1 gives 0.
            REAL size = this.txtElementSize.GetValue();

            uint gMatKey = this.edtAttr.GetKey();
            bool addNewMeshSet = this.chkAddNewMeshset.Checked;
            int meshPattern = 1;
            // Trapezoid allowed gives 2, otherwise 1.
            meshPattern = this.chkAllowTrapezoid.Checked ? 2 : 1;
            bool generate = this.chkGenerate.Checked;
            bool bUseAssigned = this.chkUseAssigned.Checked;

            bool bSuccess = false;
            // The selected keys take the first list argument in surface mode and the second in
            // area mode, with the empty surfaceKeys list in the other slot; the mesh set name is
            // the combo's current text, whether typed or picked.
            if (this.rdoSurface.Checked)
            {
                bSuccess = db.meshAdapter.GridMesh(surfaceKeys, areaKeys, pCX, pCY, meshMethod, meshPattern, size, (int)size, gMatKey, this.cmbMeshSet.Text, generate, addNewMeshSet, bUseAssigned);
            }
            else
            {
                bSuccess = db.meshAdapter.GridMesh(areaKeys, surfaceKeys, pCX, pCY, meshMethod, meshPattern, size, (int)size, gMatKey, this.cmbMeshSet.Text, generate, addNewMeshSet, bUseAssigned);
            }
            return bSuccess;
        }

        /// <summary>
        /// Both select buttons share one handler, so any change to either selection leads to
        /// UpdatePreviewData.
        /// </summary>
        private void InitHandler()
        {
            this.btnSelectCornerPoints.SelectedKeyListChanged += new SelectButton.SelectedKeyListChangedEventHandler(btnSelectObjects_SelectedKeyListChanged);
            this.btnSelectObjects.SelectedKeyListChanged += new SelectButton.SelectedKeyListChangedEventHandler(btnSelectObjects_SelectedKeyListChanged);
        }

        /// <summary>
        /// Returns an empty string when GetDocPoint gives null, otherwise the name from
        /// GetNewMeshSet.
        /// </summary>
        private string GetNewMeshName()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db == null) return "";
            return db.meshAdapter.GetNewMeshSet();
        }

        /// <summary>
        /// Builds the adapter controls that the designer file declares but does not create, then
        /// adds them to grpMeshSize, grpAttribute and frmObject; it must run after
        /// InitializeComponent, which creates those group boxes.
        /// </summary>
        private void InitializeUserComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridMesh));

            //Init Component +

            //GroupBox - Mesh size

            //UnitLable1 - element size
            this.ulbElementSize = new GTS2D_adp.UnitLable(this.components);
            // Sits right of the size box (x 208, box ends at 202); its unit starts as none and
            // InitCtrls switches it to length.
            this.ulbElementSize.AutoSize = true;
            this.ulbElementSize.Location = new System.Drawing.Point(208, 50);
            this.ulbElementSize.Name = "ulbElementSize";
            this.ulbElementSize.Size = new System.Drawing.Size(16, 12);
            this.ulbElementSize.TabIndex = 3;
            this.ulbElementSize.Text = "m";
            this.ulbElementSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ulbElementSize.UnitType = gdbAdapter.D_UNITSYS._NONE;

            //UnitText1 - element size value
            this.txtElementSize = new GTS2D_adp.UnitText(this.components);
            this.txtElementSize.Location = new System.Drawing.Point(7, 46);
            this.txtElementSize.Name = "txtElementSize";
            this.txtElementSize.Size = new System.Drawing.Size(195, 21);
            this.txtElementSize.TabIndex = 2;
            this.txtElementSize.Text = "0";
            this.txtElementSize.TextAlign = HorizontalAlignment.Right;
            this.txtElementSize.TransValue = true;
            // Starts without a unit; InitCtrls and rdoMSize_CheckedChanged set the real unit type
            // and value.
            this.txtElementSize.UnitType = D_UNITSYS._NONE;
            this.txtElementSize.UnitValue = 0;
            this.txtElementSize.valueTypeDouble = true;

            //GroupBox - Attribute
            this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
            // Unlike the combo, the edit box is created without the container.
            this.edtAttr = new GTS2D_adp.EditAttr();

            //ComboAttr
            this.cmbAttr.DisplayMember = "strValue";
            this.cmbAttr.DropDownHeight = 200;
            this.cmbAttr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAttr.FormattingEnabled = true;
            this.cmbAttr.IntegralHeight = false;
            this.cmbAttr.IsMeasuring = true;
            this.cmbAttr.Location = new System.Drawing.Point(54, 21);
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.Size = new System.Drawing.Size(177, 20);
            this.cmbAttr.TabIndex = 1;
            this.cmbAttr.ValueMember = "Key";
            // A new material pick also renames the mesh set through cmbAttr_SelectedIndexChanged.
            this.cmbAttr.SelectedIndexChanged += new EventHandler(this.cmbAttr_SelectedIndexChanged);

            //EditAttr
            this.edtAttr.Location = new System.Drawing.Point(7, 21);
            this.edtAttr.Name = "edtAttr";
            this.edtAttr.Size = new System.Drawing.Size(40, 21);
            this.edtAttr.TabIndex = 0;
            this.edtAttr.TextAlign = HorizontalAlignment.Right;

            //GroupBox - Object Selection
            this.btnSelectCornerPoints = new GTS2D_adp.SelectButton();
            this.btnSelectObjects = new GTS2D_adp.SelectButton();

            //btnSelectCornerPoints
            this.btnSelectCornerPoints.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectCornerPoints.GroupControl = null;
            this.btnSelectCornerPoints.GroupMode = true;
            this.btnSelectCornerPoints.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectCornerPoints.Image")));
            this.btnSelectCornerPoints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectCornerPoints.InActiveForm = true;
            // Placed below the object button (y 76 against 47), both under the radio panel inside
            // frmObject.
            this.btnSelectCornerPoints.Location = new System.Drawing.Point(7, 76);
            this.btnSelectCornerPoints.MultiSelectionMode = true;
            this.btnSelectCornerPoints.Name = "btnSelectCornerPoints";
            this.btnSelectCornerPoints.OrgText = "네 모서리 점 선택";
            this.btnSelectCornerPoints.SelectMode = true;
            // Picks points; UpdateSelectButtonState enables it only in area mode.
            this.btnSelectCornerPoints.SelectType = SelectType.PONT;
            this.btnSelectCornerPoints.Size = new System.Drawing.Size(254, 23);
            this.btnSelectCornerPoints.TabIndex = 5;
            this.btnSelectCornerPoints.Text = "네 모서리 점 선택";
            this.btnSelectCornerPoints.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectCornerPoints.UseVisualStyleBackColor = true;

            //btnSelectObjects
            this.btnSelectObjects.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectObjects.Checked = true;
            this.btnSelectObjects.GroupControl = null;
            this.btnSelectObjects.GroupMode = true;
            this.btnSelectObjects.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectObjects.Image")));
            this.btnSelectObjects.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectObjects.InActiveForm = true;
            this.btnSelectObjects.Location = new System.Drawing.Point(7, 47);
            this.btnSelectObjects.MultiSelectionMode = true;
            this.btnSelectObjects.Name = "btnSelectObjects";
            this.btnSelectObjects.OrgText = "";
            this.btnSelectObjects.SelectMode = true;
            // Only a starting value: UpdateSelectButtonState sets SURF or CHAIN before any
            // selection is made.
            this.btnSelectObjects.SelectType = SelectType.MESH;
            this.btnSelectObjects.Size = new System.Drawing.Size(254, 23);
            this.btnSelectObjects.TabIndex = 4;
            this.btnSelectObjects.TabStop = true;
            // ApplyLanguage overwrites this text in the constructor.
            this.btnSelectObjects.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectObjects.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectObjects.UseVisualStyleBackColor = true;

            //Init Component -

            this.grpMeshSize.SuspendLayout();
            this.grpAttribute.SuspendLayout();
            frmObject.SuspendLayout();
            this.SuspendLayout();

            //Control Add +

            //GroupBox - Mesh size
            grpMeshSize.Controls.Add(ulbElementSize);
            grpMeshSize.Controls.Add(txtElementSize);
            
            //GroupBox - Attribute
            grpAttribute.Controls.Add(cmbAttr);
            grpAttribute.Controls.Add(edtAttr);
            
            //GroupBox - Object Selection
            frmObject.Controls.Add(btnSelectCornerPoints);
            frmObject.Controls.Add(btnSelectObjects);
            
            //Control Add -

            //Resume layout +
            grpMeshSize.ResumeLayout(false);
            grpMeshSize.PerformLayout();
            grpAttribute.ResumeLayout(false);
            grpAttribute.PerformLayout();
            frmObject.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            //Resume layout -
        }

        /// <summary>
        /// Load handler, so every showing of the form resets the controls.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
        }

        /// <summary>
        /// Builds the same inputs as Dlg2Data and calls GridMeshPreview under a wait cursor; it
        /// differs in always asking for a new mesh set and in passing the negation of IsMeshPreview
        /// as the last argument.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
                return;

            //미리보기를 하기전에 반드시 Select버튼을 누른 후 객체를 선택해야 한다.
            List<uint> surfaceKeys; // 면 객체 Key
            List<uint> areaKeys = btnSelectObjects.GetSelectedKeyList(); // 영역 객체 Key
            List<uint> vertexKeys = btnSelectCornerPoints.GetSelectedKeyList(); // 정점 객체 Key
            surfaceKeys = new List<uint>();
            List<REAL> pCX = new List<REAL>();
            List<REAL> pCY = new List<REAL>();
            T_PONT_CS pont = new T_PONT_CS();
            for (int i = 0; i < vertexKeys.Count; ++i )
            {
                db.geomAdapter.GetPont(vertexKeys[i], pont);
                pCX.Add(pont.x);
                pCY.Add(pont.z);
            }

            // When IsMeshPreview returns false and no object is selected nothing happens; when it
            // returns true the call goes ahead even with an empty selection.
            bool isEmptyPreview = db.meshAdapter.IsMeshPreview();
            if (!isEmptyPreview && areaKeys.Count < 1) return;

            int meshMethod = 0;
            if (this.rdoArea.Checked) meshMethod = 1;

            int meshSizeType = 0; //0 : ElementSize, 1 : Division
            if (this.rdoDivision.Checked) meshSizeType = 1;

            REAL size = this.txtElementSize.GetValue();

            uint gMatKey = this.edtAttr.GetKey();
            // Fixed to true here; chkAddNewMeshset is read only by Dlg2Data.
            bool addNewMeshSet = true;

            int meshPattern = 1;
            meshPattern = this.chkAllowTrapezoid.Checked ? 2 : 1;
            bool generate = this.chkGenerate.Checked;
            bool bUseAssigned = this.chkUseAssigned.Checked;

            bool bSuccess = false;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            if (this.rdoSurface.Checked)
            {
                bSuccess = db.meshAdapter.GridMeshPreview(surfaceKeys, areaKeys, pCX, pCY, meshMethod, meshPattern, size, (int)size, gMatKey, this.cmbMeshSet.Text, generate, addNewMeshSet, bUseAssigned,  !isEmptyPreview);
            }
            else
            {
                bSuccess = db.meshAdapter.GridMeshPreview(areaKeys, surfaceKeys, pCX, pCY, meshMethod, meshPattern, size, (int)size, gMatKey, this.cmbMeshSet.Text, generate, addNewMeshSet, bUseAssigned, !isEmptyPreview);
            }

            if (bSuccess)
            {
                // After a successful preview made while IsMeshPreview returned true, the object
                // button is re-checked and its keys are added back to the shared selection list
                // with an empty sub-entity list and the button's own select type.
                if (isEmptyPreview)
                {
                    List<uint> oldCurrentKeys = btnSelectObjects.GetSelectedKeyList();
                    List<int> subEntities = new List<int>();
                    //공통의 SelectionList를 사용하기 때문에 SelectType을 잘 맞춰줘야 한다.
                    //Line, Surf Mesh 생성시 예측할 수 없는 SelectType
                    //따라서 SelectButton의 SelectType설정
                    this.btnSelectObjects.Checked = true;
                    db.mainAdapter.AddSelectionList(oldCurrentKeys, subEntities, (int)this.btnSelectObjects.SelectType);
                }
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Clears the preview and runs Dlg2Data; only on success it calls CheckPreviewData(false),
        /// drops both selections and closes with OK, while a failure leaves the dialog open with
        /// its selections.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
                return;

            db.meshAdapter.MeshPreviewClear();

            if(Dlg2Data() == true)
            {
                CheckPreviewData(false);

                this.btnSelectObjects.DeselectSelectedKeys();
                this.btnSelectCornerPoints.DeselectSelectedKeys();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// Handler of the Close button, whose DialogResult is already Cancel. Each non-empty
        /// selection gets CheckPreviewData(false) and is deselected, so with both non-empty
        /// CheckPreviewData runs twice; the form then closes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            List<uint> oldPreKeys = this.btnSelectObjects.GetSelectedKeyList();
            if (oldPreKeys.Count > 0)
            {
                CheckPreviewData(false);
                this.btnSelectObjects.DeselectSelectedKeys();
            }

            List<uint> cornerKeys = this.btnSelectCornerPoints.GetSelectedKeyList();
            if (cornerKeys.Count > 0)
            {
                CheckPreviewData(false);
                this.btnSelectCornerPoints.DeselectSelectedKeys();
            }
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Same steps as OK without closing; this button is the form's AcceptButton, so Enter
        /// applies and keeps the dialog open for another run.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
                return;

            db.meshAdapter.MeshPreviewClear();

            if (Dlg2Data() == true)
            {
                CheckPreviewData(false);

                this.btnSelectObjects.DeselectSelectedKeys();
                this.btnSelectCornerPoints.DeselectSelectedKeys();
            }
        }

        /// <summary>
        /// Wired to Click rather than CheckedChanged, so only user clicks reach it; InitCtrls calls
        /// UpdateSelectButtonState itself.
        /// </summary>
        private void OnClickedBtnSurface(object sender, EventArgs e)
        {
            this.UpdateSelectButtonState();
        }

        private void OnClickedBtnArea(object sender, EventArgs e)
        {
            this.UpdateSelectButtonState();
        }

        /// <summary>
        /// Clears both selections and re-checks the object button, then sets SURF with corner
        /// points disabled for surface mode, or CHAIN with corner points enabled for area mode; if
        /// neither radio is checked only the clearing happens.
        /// </summary>
        private void UpdateSelectButtonState()
        {
            btnSelectObjects.DeselectSelectedKeys();
            this.btnSelectCornerPoints.DeselectSelectedKeys();
            this.btnSelectObjects.Checked = true;

            if (this.rdoSurface.Checked)
            {
                this.btnSelectObjects.SelectType = (SelectType.SURF);
                this.btnSelectCornerPoints.Enabled = false;
            }
            else if (this.rdoArea.Checked)
            {
                this.btnSelectObjects.SelectType = (SelectType.CHAIN);
                this.btnSelectCornerPoints.Enabled = true;
            }
        }
        /// <summary>
        /// Opens the ground material command as a private command, placed in the center.
        /// </summary>
        private void btnAttribute_Click(object sender, EventArgs e)
        {
            MFormBaseInitPos initPos = MFormBaseInitPos.CENTER;
            CommandHandler.OnPrivateCommand(this, "GROUNDMATERIAL", initPos);
        }

        /// <summary>
        /// Both size radios use this handler, so one switch runs it twice, once per radio; each run
        /// reads rdoElementSize, so the end state is the same. Element mode sets a length unit,
        /// real values, shows the unit label and resets the value to one converted length unit as
        /// InitCtrls does; division mode drops the unit, hides the label and sets 1.0, so any
        /// switch discards the typed value.
        /// </summary>
        private void rdoMSize_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoElementSize.Checked == true)
            {
                this.txtElementSize.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
                this.txtElementSize.SetValueType(true);
                this.ulbElementSize.Show();

                DBAdapter db = DBAdapter.GetDocPoint();
                double size = 1.0;

                if (db.isConnectDB())
                {
                    D_UNIT_INDEX index = new D_UNIT_INDEX(true);
                    size = db.mainAdapter.ConvertTgtUnitData2CurUnit(index, D_UNITSYS._LENGTH, size);
                }
                this.txtElementSize.SetValue(size);
            }
            else
            {
                this.txtElementSize.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
                this.txtElementSize.SetValueType(false);
                this.ulbElementSize.Hide();

                this.txtElementSize.SetValue(1.0);
            }
        }

        private void btnSelectObjects_SelectedKeyListChanged(object sender, EventArgs e)
        {
            this.UpdatePreviewData();
        }

        /// <summary>
        /// Forwards the help request to the main form's ExecuteOnlineHelp only when a database is
        /// connected and a main form exists; otherwise it does nothing.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == true)
            {
                FormMainBase mainForm = db.CtrlManager.FormMain;
                if (mainForm != null)
                {
                    mainForm.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        /// <summary>
        /// Picking a material overwrites the mesh set name with the material's displayed text,
        /// which Dlg2Data then uses unless the user edits it afterwards.
        /// </summary>
        private void cmbAttr_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbMeshSet.Text = this.cmbAttr.Text;
        }

        /// <summary>
        /// Refreshes the names on each drop-down so the list matches the current meshes.
        /// </summary>
        private void cmbMeshSet_DropDown(object sender, EventArgs e)
        {
            this.UpdateNameCombo();
        }
    }
}
