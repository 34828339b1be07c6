/*
 * Collects settings for building a mesh from selected 2D element edges or curves plus one guide
 * line, and hands them to the mesh adapter's ProtrudeMesh_Sweep. The constructor builds the
 * designer controls and then the adapter controls, and the form's Load event runs InitCtrls to set
 * units, material types, default sizes and the selection mode. Preview reads the controls and the
 * advanced options held in _advOpt into a T_MESH_OPT itself, while Apply and OK clear any preview
 * and then get the same T_MESH_OPT through Dlg2Data. Switching the object type, OK, Apply and
 * Close deselect the current keys, so keys of one select type are not carried into the next run.
 */
using MIDAS.CDS.PlaneDraw;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MLib;
using MAF.UI.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public partial class ProtrudeMesh : LFormBase
    {
        #region  생성자

        public ProtrudeMesh()
        {
            InitializeComponent();
            // Must run after InitializeComponent and before ApplyLanguage and InitHandler, because
            // it creates btnSelectObjects, btnSelectGuide, TextScale and the other adapter
            // controls that those two methods use; in another order they would throw
            // NullReferenceException.
            InitializeUserComponent();
            ApplyLanguage();
            InitHandler();
        }

        #endregion 생성자

        #region  핸들러

        #endregion 핸들러

        #region  멤버

        #endregion 멤버

        #region  프로퍼티

        #endregion 프로퍼티

        #region  오버라이드

        /// <summary>
        /// 언어 변경
        /// </summary>
        protected override void ApplyLanguage()
        {
            // Replaces the designer's fixed texts with localized strings looked up by ID through
            // TM._LS, including texts of the adapter controls created in InitializeUserComponent.
            this.grpMeshSize.Text = GTS2D_adp.TM._LS("IDS_CMD_MAPMESH_MESH_SIZE");

            this.rdoDivision.Text = GTS2D_adp.TM._LS("IDS_CMD_MAPMESH_DIVISION");
            this.rdoElementSize.Text = GTS2D_adp.TM._LS("IDS_CMD_MAPMESH_ELEM_SIZE");

            this.btnOk.Text = GTS2D_adp.TM._LS("IDS_OK");
            this.btnClose.Text = GTS2D_adp.TM._LS("IDS_CLOSE");
            this.btnApply.Text = GTS2D_adp.TM._LS("IDS_APPLY");

            this.groupBox1.Text = GTS2D_adp.TM._LS("IDS_DIRECTION");
            this.grpAttribute.Text = GTS2D_adp.TM._LS("IDS_GMAT");
            this.grpMeshSet.Text = GTS2D_adp.TM._LS("IDS_MESH_SET");

            this.frmObject.Text = GTS2D_adp.TM._LS("IDS_SELECT_OBJECT");
            this.btnSelectObjects.Text = GTS2D_adp.TM._LS("IDS_CMD_SELECT_ELEMENT_EDGE");
            this.btnSelectGuide.Text = GTS2D_adp.TM._LS("IDS_CMD_SELECT_GUIDE_LINE");
            
            this.chkAddNewMeshset.Text = GTS2D_adp.TM._LS("IDS_CMD_MESH_OPT_ADDNAME");

            this.btnAdvancedOption.Text = GTS2D_adp.TM._LS("IDS_CMD_ADVOPT");

            this.TextScale.Text = GTS2D_adp.TM._LS("IDS_SWX_FORMMAIN_SCALE");

            this.rdo2DElem.Text = GTS2D_adp.TM._LS("IDS_SWX_COMM_ELEMENT_2D");
            this.rdoCurve.Text = GTS2D_adp.TM._LS("IDS_CURVE");

            this.Text = GTS2D_adp.TM._LS("IDS_CMD_PROTRUDE_MESH");
        }

        #endregion 오버라이드

        #region  초기화

        private void InitializeUserComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProtrudeMesh));

            // 기본 버튼 초기화
            this.btnSelectObjects = new GTS2D_adp.SelectButton();
            this.edtScale = new GTS2D_adp.UnitText(this.components);
            this.TextScale = new GTS2D_adp.UnitLable(this.components);
            this.edtElementSize = new GTS2D_adp.UnitText(this.components);
            this.ulbElementSize = new GTS2D_adp.UnitLable(this.components);
            this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
            this.edtAttr = new GTS2D_adp.EditAttr();
            this.btnSelectGuide = new GTS2D_adp.SelectButton();

            this.btnSelectObjects.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectObjects.Checked = true;
            this.btnSelectObjects.GroupControl = null;
            this.btnSelectObjects.GroupMode = true;
            this.btnSelectObjects.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectObjects.Image")));
            this.btnSelectObjects.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectObjects.InActiveForm = true;
            this.btnSelectObjects.Location = new System.Drawing.Point(10, 42);
            this.btnSelectObjects.MultiSelectionMode = true;
            this.btnSelectObjects.Name = "btnSelectObjects";
            this.btnSelectObjects.OrgText = "";
            this.btnSelectObjects.SelectMode = true;
            // Starts as a 2D element selection; on Load, InitCtrls calls UpdateSelectButtonState,
            // which switches this to QTR_ELEMT or LINE_SEG according to the radio buttons.
            this.btnSelectObjects.SelectType = GTS2D_adp.SelectType._2D_ELEMT;
            this.btnSelectObjects.Size = new System.Drawing.Size(248, 23);
            this.btnSelectObjects.TabIndex = 4;
            this.btnSelectObjects.TabStop = true;
            this.btnSelectObjects.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectObjects.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectObjects.UseVisualStyleBackColor = true;

            this.edtElementSize.Location = new System.Drawing.Point(16, 44);
            this.edtElementSize.Name = "edtElementSize";
            this.edtElementSize.Size = new System.Drawing.Size(208, 21);
            this.edtElementSize.TabIndex = 2;
            // Placeholder only; InitCtrls overwrites it with one length unit converted to the
            // document's current unit system.
            this.edtElementSize.Text = "0";
            this.edtElementSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtElementSize.TransValue = true;
            this.edtElementSize.UnitType = 0;
            this.edtElementSize.UnitValue = 0.0;
            this.edtElementSize.valueTypeDouble = true;
            
            this.edtAttr.Location = new System.Drawing.Point(7, 21);
            this.edtAttr.Name = "edtAttr";
            this.edtAttr.Size = new System.Drawing.Size(40, 21);
            this.edtAttr.TabIndex = 0;
            this.edtAttr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            
            // The combo shows each entry's strValue and keys it by Key; the key is read back
            // through the linked edtAttr.GetKey as the mesh PropertyKey.
            this.cmbAttr.DisplayMember = "strValue";
            this.cmbAttr.DropDownHeight = 200;
            this.cmbAttr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttr.FormattingEnabled = true;
            this.cmbAttr.IntegralHeight = false;
            this.cmbAttr.IsMeasuring = true;
            this.cmbAttr.Location = new System.Drawing.Point(54, 21);
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.Size = new System.Drawing.Size(177, 20);
            this.cmbAttr.TabIndex = 1;
            this.cmbAttr.ValueMember = "Key";
            // Selecting a material copies its text into the mesh set name box.
            this.cmbAttr.SelectedIndexChanged += new System.EventHandler(this.cmbAttr_SelectedIndexChanged);

            this.edtScale.Location = new System.Drawing.Point(127, 71);
            this.edtScale.Name = "edtScale";
            this.edtScale.Size = new System.Drawing.Size(97, 21);
            this.edtScale.TabIndex = 5;
            // Scale defaults to 1; its value goes unchanged as dScale to both ProtrudeMesh_Sweep
            // and the preview.
            this.edtScale.Text = "1";
            this.edtScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtScale.TransValue = true;
            this.edtScale.UnitType = 0;
            this.edtScale.UnitValue = 1D;
            this.edtScale.valueTypeDouble = true;
            
            this.ulbElementSize.Location = new System.Drawing.Point(228, 45);
            this.ulbElementSize.Name = "ulbElementSize";
            this.ulbElementSize.Size = new System.Drawing.Size(33, 21);
            this.ulbElementSize.TabIndex = 3;
            this.ulbElementSize.Text = "m";
            this.ulbElementSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ulbElementSize.UnitType = 0;

            this.TextScale.Location = new System.Drawing.Point(19, 71);
            this.TextScale.Name = "TextScale";
            this.TextScale.Size = new System.Drawing.Size(53, 21);
            this.TextScale.TabIndex = 4;
            this.TextScale.Text = "배율";
            this.TextScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TextScale.UnitType = 0;
            
            this.btnSelectGuide.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectGuide.Checked = true;
            this.btnSelectGuide.GroupControl = null;
            this.btnSelectGuide.GroupMode = true;
            this.btnSelectGuide.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectGuide.Image")));
            this.btnSelectGuide.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectGuide.InActiveForm = true;
            this.btnSelectGuide.Location = new System.Drawing.Point(12, 18);
            // Single selection, since Dlg2Data and the preview use only the first guide line key.
            this.btnSelectGuide.MultiSelectionMode = false;
            this.btnSelectGuide.Name = "btnSelectGuide";
            this.btnSelectGuide.OrgText = "";
            this.btnSelectGuide.SelectMode = true;
            this.btnSelectGuide.SelectType = GTS2D_adp.SelectType.LINE_SEG;
            this.btnSelectGuide.Size = new System.Drawing.Size(248, 23);
            this.btnSelectGuide.TabIndex = 17;
            this.btnSelectGuide.TabStop = true;
            this.btnSelectGuide.Text = "참조 선 선택";
            this.btnSelectGuide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectGuide.UseVisualStyleBackColor = true;
            
            // Layout is suspended while the adapter controls are added to the group boxes, so each
            // container lays out once at the resume calls below.
            frmObject.SuspendLayout();
            grpMeshSize.SuspendLayout();
            grpAttribute.SuspendLayout();
            groupBox1.SuspendLayout();
            this.SuspendLayout();
            
            frmObject.Controls.Add(btnSelectObjects);
            grpAttribute.Controls.Add(edtAttr);
            grpAttribute.Controls.Add(cmbAttr);
            grpMeshSize.Controls.Add(edtScale);
            grpMeshSize.Controls.Add(this.TextScale);
            grpMeshSize.Controls.Add(edtElementSize);
            grpMeshSize.Controls.Add(ulbElementSize);
            groupBox1.Controls.Add(this.btnSelectGuide);

            frmObject.ResumeLayout(false);
            grpMeshSize.ResumeLayout(false);
            grpMeshSize.PerformLayout();
            grpAttribute.ResumeLayout(false);
            grpAttribute.PerformLayout();
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }
        /// <summary>
        /// 컨트롤 리스트 생성후 Dlg 초기화
        /// </summary>
        public override void InitCtrls()
        {
            // Links the edit box and the combo in both directions, so the key shown in edtAttr and
            // the combo selection follow each other.
            this.edtAttr.SetCombo(this.cmbAttr);
            this.cmbAttr.SetEdit(this.edtAttr);

            // Cleared first so the list holds exactly these four 3D material models even if
            // InitCtrls runs again; the combo offers only these types.
            _gmatType.Clear();
            _gmatType.Add(D_GMAT_MODEL.GMAT_FEM_3D_ISO);
            _gmatType.Add(D_GMAT_MODEL.GMAT_FEM_3D_ORTHO);
            _gmatType.Add(D_GMAT_MODEL.GMAT_FEM_3D_ANISO);
            _gmatType.Add(D_GMAT_MODEL.GMAT_FEM_3D_NEWMC);
            _gmatType.TrimExcess();
            this.cmbAttr.ChangeGmatType(_gmatType);

            // The designer already checks this radio button, so CheckedChanged may not fire; the
            // unit type and default value are therefore set explicitly below.
            this.rdoElementSize.Checked = true;

            this.edtElementSize.SetUnitType(D_UNITSYS._LENGTH);
            this.ulbElementSize.SetUnitType(D_UNITSYS._LENGTH);
            GTS2D_adp.DBAdapter docPoint = GTS2D_adp.DBAdapter.GetDocPoint();
            // Default element size is 1.0 in the unit described by D_UNIT_INDEX(true), converted
            // to the current length unit; with no database connection it stays 1.0 unconverted.
            double value1 = 1.0;
            if (docPoint.isConnectDB())
            {
                D_UNIT_INDEX unitindex = new D_UNIT_INDEX(true);
                value1 = docPoint.mainAdapter.ConvertTgtUnitData2CurUnit(unitindex, D_UNITSYS._LENGTH, value1);
            }
            this.edtElementSize.SetValue(value1);
            // Setting Checked in code does not raise the Click handlers wired to the radio
            // buttons, so UpdateSelectButtonState is called directly to set the select type and
            // clear any preview.
            this.rdo2DElem.Checked = true;
            this.UpdateSelectButtonState();

            // Fills the mesh set names; the checkbox below then defaults to checked, which
            // Dlg2Data passes on as bNewName.
            this.UpdateNameCombo();
            chkAddNewMeshset.Checked = true;
        }
        /// <summary>
        /// Mesh명 목록 코보 박스
        /// </summary>
        private void UpdateNameCombo()
        {
            // Cleared first because this also runs on every drop-down; otherwise names would pile
            // up.
            cmbMeshSet.Items.Clear();

            GTS2D_adp.DBAdapter docPoint = GTS2D_adp.DBAdapter.GetDocPoint();
            uint[] keyList = new uint[0];
            // GetMeshKeyList returns the count and fills keyList; each key is read into a fresh
            // T_MESH_CS and its name added, so two meshes with one name appear twice.
            int meshKeyList = docPoint.meshAdapter.GetMeshKeyList(out keyList);
            for (int index = 0; index < meshKeyList; ++index)
            {
                gdbAdapter.T_MESH_CS mesh = new gdbAdapter.T_MESH_CS();
                docPoint.meshAdapter.GetMesh(keyList[index], mesh);
                cmbMeshSet.Items.Add(mesh.strName);
            }
        }        
        /// <summary>
        /// 명령행 데이터 변환
        /// </summary>
        public override bool Dlg2Data()
        {
            // Returns true only when the database is connected, objects are selected, matching
            // edges exist in 2D element mode, a guide line is selected and ProtrudeMesh_Sweep
            // succeeds; a missing selection shows a message and returns false, so OK and Apply
            // keep the dialog open.
            gdbAdapter.T_MESH_OPT opt = new T_MESH_OPT();
            // One edit box supplies either a size or a count: nSizeOpt 0 sends the element size
            // with nDivision 0, nSizeOpt 1 sends the division count with dElementSize 0.
            if(rdoElementSize.Checked)
            {
                opt.nSizeOpt = 0;
                opt.dElementSize = edtElementSize.GetValue();
                opt.nDivision = 0;
            }
            else
            {
                opt.nSizeOpt = 1;
                opt.dElementSize = 0;
                // Convert.ToInt32 rounds halves to the even number, so 4.5 gives 4 divisions and
                // 5.5 gives 6.
                opt.nDivision = System.Convert.ToInt32(edtElementSize.GetValue());
            }

            opt.PropertyKey = edtAttr.GetKey();
            opt.bNewName = chkAddNewMeshset.Checked;
            opt.strMeshSetName = cmbMeshSet.Text;

            // Mesh Option
            int nMeshTarget = 0;

            // Target code 0 stands for 2D element edges and 1 for curves; the same code selects
            // the edge matching below and is passed to ProtrudeMesh_Sweep.
            if(rdo2DElem.Checked)
            {
                nMeshTarget = 0;
            }
            else
            {
                nMeshTarget = 1;
            }

            opt.bMergeNode = _advOpt._bNodeMerge;
            opt.dMergeNodeTor = _advOpt._dMergeTor;
            

            // An advanced-option method of 0 maps to mesh type 2, and any other value to mesh type
            // 0.
            if(_advOpt._nMethod == 0)
            {
                opt.nMeshType = 2;
            }
            else
            {
                opt.nMeshType = 0;
            }

            double dScale = edtScale.GetValue();

            GTS2D_adp.DBAdapter dbAdp = GTS2D_adp.DBAdapter.GetDocPoint();
            // Checked only after the options are built; without a connection the method returns
            // false without a message.
            if(!dbAdp.isConnectDB())
            {
                return false;
            }


            List<uint> keyList_Objects = btnSelectObjects.GetSelectedKeyList();
            if(keyList_Objects.Count < 1)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_OBJ"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            List<int> curSideList = new List<int>();
            // In 2D element mode the selected keys are matched against the selected edge
            // dictionary; GetMatchedKeySideArray fills the element keys and a parallel side list,
            // and the matched keys replace the raw selection. In curve mode curSideList stays
            // empty.
            if(nMeshTarget  == 0)
            {
                List<uint> keyList_QuarterElements = new List<uint>();
                Dictionary<uint, EdgeSide> dicKeySide =  btnSelectObjects.GetSelectedEdgeDictionary();
                EdgeSide.GetMatchedKeySideArray(keyList_Objects,dicKeySide,keyList_QuarterElements,curSideList);
                if(keyList_QuarterElements.Count < 1)
                {
                    MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_EDGE"),GTS2D_adp.DBAdapter.GetProductName());
                    return false;
                }
                keyList_Objects = keyList_QuarterElements;
            }

            // 참조 선 선택
            List<uint> keyList_Lines = btnSelectGuide.GetSelectedKeyList();
            if(keyList_Lines.Count < 1)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_CURV"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            // Only the first guide line key is used.
            return dbAdp.meshAdapter.ProtrudeMesh_Sweep(keyList_Objects, curSideList, keyList_Lines[0], opt, nMeshTarget, dScale);
        }

        #endregion 초기화

        #region  메서드

        #region  이벤트 핸들러

        private void InitHandler()
        {
            // Every change of the object selection calls UpdatePreviewData.
            btnSelectObjects.SelectedKeyListChanged += new SelectButton.SelectedKeyListChangedEventHandler(btnSelectObjects_SelectedKeyListChanged);
        }

        private string GetNewMeshName()
        {
            // Returns an empty string when no document adapter exists, otherwise the new mesh set
            // name the mesh adapter supplies.
            GTS2D_adp.DBAdapter curAdp = GTS2D_adp.DBAdapter.GetDocPoint();
            if(curAdp == null)
            {
                return "";
            }
            
            return curAdp.meshAdapter.GetNewMeshSet();
        }

        /// <summary>
        /// 다이얼로그 Load시
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            // InitCtrls runs on Load rather than in the constructor, so the database queries for
            // units and mesh names happen when the form is shown.
            this.InitCtrls();
        }

        /// <summary>
        /// 고급옵션 버튼 클릭
        /// </summary>
        private void btnAdvancedOption_Click(object sender, EventArgs e)
        {
            // The options dialog opens at the top left, seeded with the current options; only OK
            // replaces _advOpt, so Cancel keeps the previous values. It is disposed here because a
            // form shown with ShowDialog is not disposed on close.
            ProtrudeMeshOption dlg = new ProtrudeMeshOption();
            dlg.SetInitPos(MFormBaseInitPos.TOPLEFT, 0, 0, false);
            dlg.SetOpt(_advOpt);
            if(dlg.ShowDialog(this) == DialogResult.OK)
            {
                _advOpt = dlg.MeshOpt;
            }
            dlg.Dispose();
        }
        /// <summary>
        /// 미리보기 버튼
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Builds the same option set as Dlg2Data, but only previews instead of creating the
            // mesh.
            gdbAdapter.T_MESH_OPT opt = new T_MESH_OPT();
            if(rdoElementSize.Checked)
            {
                opt.nSizeOpt = 0;
                opt.dElementSize = edtElementSize.GetValue();
                opt.nDivision = 0;
            }
            else
            {
                opt.nSizeOpt = 1;
                opt.dElementSize = 0;
                opt.nDivision = System.Convert.ToInt32(edtElementSize.GetValue());
            }

            opt.PropertyKey = edtAttr.GetKey();
            opt.bNewName = chkAddNewMeshset.Checked;
            opt.strMeshSetName = cmbMeshSet.Text;

            // Mesh Option
            int nMeshTarget = 0;

            if(rdo2DElem.Checked)
            {
                nMeshTarget = 0;
            }
            else
            {
                nMeshTarget = 1;
            }

            opt.bMergeNode = _advOpt._bNodeMerge;
            opt.dMergeNodeTor = _advOpt._dMergeTor;

            if(_advOpt._nMethod == 0)
            {
                opt.nMeshType = 2;
            }
            else
            {
                opt.nMeshType = 0;
            }

            double dScale = edtScale.GetValue();
            
            GTS2D_adp.DBAdapter dbAdp = GTS2D_adp.DBAdapter.GetDocPoint();
            if(!dbAdp.isConnectDB())
            {
                return;
            }

            // When the adapter reports a preview already exists, every selection check is skipped
            // and the preview call gets line key 0 and false as its last argument; otherwise the
            // checks match Dlg2Data, showing a message and returning on a missing selection.
            bool bNoMsg = dbAdp.meshAdapter.IsMeshPreview();

            List<uint> keyList_Objects = btnSelectObjects.GetSelectedKeyList();
            if(!bNoMsg && keyList_Objects.Count < 1)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_OBJ"), GTS2D_adp.DBAdapter.GetProductName());
                return;
            }
            List<int> curSideList = new List<int>();
            if(nMeshTarget == 0)
            {
                List<uint> keyList_QuarterElements = new List<uint>();
                Dictionary<uint, EdgeSide> dicKeySide = btnSelectObjects.GetSelectedEdgeDictionary();
                EdgeSide.GetMatchedKeySideArray(keyList_Objects,dicKeySide,keyList_QuarterElements,curSideList);
                if(!bNoMsg && keyList_QuarterElements.Count < 1)
                {
                    MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_EDGE"),GTS2D_adp.DBAdapter.GetProductName());
                    return;
                }
                keyList_Objects = keyList_QuarterElements;
            }

            // 참조 선 선택
            List<uint> keyList_Lines = btnSelectGuide.GetSelectedKeyList();
            if(!bNoMsg && keyList_Lines.Count < 1)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_ERR_SELECT_CURV"), GTS2D_adp.DBAdapter.GetProductName());
                return;
            }

            if(!bNoMsg)
            {
                dbAdp.meshAdapter.ProtrudeMesh_SweepPreview(keyList_Objects, curSideList, keyList_Lines[0], opt, nMeshTarget, dScale,!bNoMsg);
            }
            else
            {
                dbAdp.meshAdapter.ProtrudeMesh_SweepPreview(keyList_Objects, curSideList, 0, opt, nMeshTarget, dScale,!bNoMsg);
            }
        }
        /// <summary>
        /// 확인 버튼
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The preview is cleared before Dlg2Data so it does not stay beside the created mesh;
            // if Dlg2Data fails the dialog stays open.
            GTS2D_adp.DBAdapter curAdp = GTS2D_adp.DBAdapter.GetDocPoint();
            if(!curAdp.isConnectDB())
            {
                return;
            }

            curAdp.meshAdapter.MeshPreviewClear();

            if(Dlg2Data())
            {
                // After success both selections are released before the dialog closes with OK.
                this.CheckPreviewData(false);
                btnSelectObjects.DeselectSelectedKeys();
                btnSelectGuide.DeselectSelectedKeys();

                DialogResult = DialogResult.OK;
                Close();
            }
        }
        /// <summary>
        /// 닫기 버튼
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Each selection is released only when it holds keys; the dialog closes with Cancel in
            // either case.
            List<uint> keyList = btnSelectObjects.GetSelectedKeyList();
            if(keyList.Count > 0)
            {
                this.CheckPreviewData(false);
                btnSelectObjects.DeselectSelectedKeys();
            }

            List<uint> keyList2 = btnSelectGuide.GetSelectedKeyList();
            if(keyList2.Count > 0)
            {
                this.CheckPreviewData(false);
                btnSelectGuide.DeselectSelectedKeys();
            }

            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// 적용 버튼
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            GTS2D_adp.DBAdapter curAdp = GTS2D_adp.DBAdapter.GetDocPoint();
            if(!curAdp.isConnectDB())
            {
                return;
            }

            // Same steps as OK, but the dialog stays open for another run.
            curAdp.meshAdapter.MeshPreviewClear();

            if(Dlg2Data())
            {
                this.CheckPreviewData(false);
                btnSelectObjects.DeselectSelectedKeys();
                btnSelectGuide.DeselectSelectedKeys();
            }
        }
        private void OnClickedBtn2DElemEdge(object sender, System.EventArgs e)
        {
            UpdateSelectButtonState();
        }
        private void OnClickedBtnCurve(object sender, System.EventArgs e)
        {
            UpdateSelectButtonState();
        }
        /// <summary>
        /// 선택 버튼 상태 갱신
        /// </summary>
        private void UpdateSelectButtonState()
        {
            // Keys picked under the old select type are released and the preview cleared before
            // the type changes: QTR_ELEMT for 2D elements, LINE_SEG for curves. Checked is set so
            // the selection button stays active.
            btnSelectObjects.DeselectSelectedKeys();

            GTS2D_adp.DBAdapter curAdp = GTS2D_adp.DBAdapter.GetDocPoint();
            curAdp.meshAdapter.MeshPreviewClear();

            btnSelectObjects.Checked = true;
            if(rdo2DElem.Checked)
            {
                btnSelectObjects.SelectType = SelectType.QTR_ELEMT;
            }
            else if(rdoCurve.Checked)
            {
                btnSelectObjects.SelectType = SelectType.LINE_SEG;
            }
            
        }

        private void btnAttribute_Click(object sender, EventArgs e)
        {
            // Runs the GROUNDMATERIAL private command with this form as its source.
            CommandHandler.OnPrivateCommand(this, "GROUNDMATERIAL");
        }

        private void rdoMSize_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons are wired here, so one switch raises this twice, once for the
            // button losing its check and once for the one gaining it; reading
            // rdoElementSize.Checked brings both calls to the same state.
            bool rdo = rdoElementSize.Checked;

            // Element Size
            if(rdo)
            {
                // Element size mode: length unit, value type true, unit label shown, and the value
                // reset to one length unit converted as in InitCtrls; the typed value is
                // discarded.
                edtElementSize.SetUnitType(D_UNITSYS._LENGTH);
                edtElementSize.SetValueType(true);
                ulbElementSize.Show();

                GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
                double value = 1.0;
                if (dbAdapter.isConnectDB())
                {
                    D_UNIT_INDEX unitindex = new D_UNIT_INDEX(true);
                    value = dbAdapter.mainAdapter.ConvertTgtUnitData2CurUnit(unitindex, D_UNITSYS._LENGTH, value);
                }
                this.edtElementSize.SetValue(value);
            }
                // Division
            else
            {
                // Division mode: no unit, value type false, unit label hidden, and the count reset
                // to 1.
                edtElementSize.SetUnitType(D_UNITSYS._NONE);
                edtElementSize.SetValueType(false);
                ulbElementSize.Hide();

                edtElementSize.SetValue(1);
            }
        }
        private void btnSelectObjects_SelectedKeyListChanged(object sender, System.EventArgs e)
        {
            this.UpdatePreviewData();

        }

        #endregion 이벤트 핸들러

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is forwarded to the main form only when the database is connected and a main
            // form exists; otherwise the request is ignored.
            GTS2D_adp.DBAdapter curAdp = DBAdapter.GetDocPoint();
            if(curAdp.isConnectDB()) 
            {
                FormMainBase pMain = curAdp.CtrlManager.FormMain;
                if(pMain != null)
                    pMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
        private void cmbAttr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The mesh set name follows the chosen material's text; the user can still edit the
            // name afterwards.
            cmbMeshSet.Text = cmbAttr.Text;
        }

        private void cmbMeshSet_DropDown(object sender, System.EventArgs e)
        {
            // Refreshed on each drop-down so meshes created by Apply appear in the list.
            UpdateNameCombo();
        }
        #endregion 메서드
        

    }
}
