/*
 * Edits the section and material part of the parent form's current property record, CurSproData,
 * plus pile construction, corrosion and casing values when the project runs in the pile module.
 * Combo and text changes first pass a guard that returns while any busy flag is set, then go to
 * UpDateStructuralUIAdapter with this page as sender and a message. Each message runs a fixed
 * chain of Update methods that rebuild combo lists from DBAdapter queries, restore the previous
 * selection where it still exists, write the result into CurSproData and then notify the parent
 * form. Messages from the parent (type, standard, list selection, reset) follow the same pattern,
 * and list selection or reset rebuilds everything through InitCtrl. The shared state is
 * CurSproData and the busy flags; the parent constructor must run before Load, and OnLoadForm
 * fills the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MLib;
using GTS2D_adp;
using gdbAdapter;
using CymeVio.Properties;

namespace CymeVio
{
    /// <summary>
    /// Member Property 유저컨트롤
    /// </summary>
    public class StructuralPropertyMembPage : UserControl, ObserverLanguage, IStructuralMessage
    {
        /// <summary>
        /// Owner whose CurSproData every Update method reads and writes, whose standard combo text
        /// and property type drive the list queries, and whose UpDateStructuralUIAdapter receives
        /// each processed message.
        /// </summary>
        StructuralPropertyForm _parentForm;     //상위 폼

        /// <summary>
        /// Every flag from here to _IsSteelChanging is checked by IsStateChanging; while any is
        /// true, the selection, text and click handlers return at once, so combos repopulated in
        /// code do not start nested update chains.
        /// </summary>
        bool _IsInit = false;                   //초기화 중 컨트롤 업데이트 방지용
        bool _IsLoading = false;                //로딩 중 컨트롤 업데이트 방지용
        /// <summary>
        /// Set only around InitCtrl for LIST_SELECTED and DATA_RESET, and still true while the
        /// parent is notified, so controls the parent touches during that call do not feed back.
        /// </summary>
        bool _IsReLoading = false;              //재 로딩 중 컨트롤 업데이트 방지용

        bool _IsSproTypeChanging = false;       //SproType 변경 중 컨트롤 업데이트 방지용        
        bool _IsStandareChanging = false;       //기준 변경 중 컨트롤 업데이트 방지용

        bool _IsShapechanging = false;          //Shape 변경 중 컨트롤 업데이트 방지용
        bool _IsSubShapechanging = false;       //SubShape 변경 중 컨트롤 업데이트 방지용
        bool _IsSize1Changing = false;          //Size1 변경 중 컨트롤 업데이트 방지용
        bool _IsSize2Changing = false;          //Size2 변경 중 컨트롤 업데이트 방지용

        bool _IsTaperedChanging = false;        //Tapered 변경 중 컨트롤 업데이트 방지용
        bool _IsMaterialChanging = false;       //재료 변경 중 컨트롤 업데이트 방지용

        bool _IsConcreteChanging = false;       //Concrete 변경 중 컨트롤 업데이트 방지용
        bool _IsSteelChanging = false;          //Steel 변경 중 컨트롤 업데이트 방지용

        /// <summary>
        /// Set once in the parent constructor from the current project module; it picks whether the
        /// Size2 controls or the pile and corrosion controls are shown, and it gates InitFPileData,
        /// UpdateFPileState and UpdateSize2Data.
        /// </summary>
        bool _IsFdnModule = false;              //파운데이션 모듈 여부

        /// <summary>
        /// The control groups below are created in InitCustomCtrl and switched together through
        /// EnableControls or by setting Visible in a loop, so a label and its input never disagree.
        /// </summary>
        List<Control> _ctrlCorrosion;           //Corrosion 관련 컨트롤
        List<Control> _ctrlPileInstall;         //말뚝시공법 관련 컨트롤
        List<Control> _ctrlTipType;             //Tip타입 관련 컨트롤
        List<Control> _ctrlTipClose;            //Tip단면에 대한 지지단면 관련 컨트롤
        List<Control> _ctrlConc;                //Concrete 관련 컨트롤
        List<Control> _ctrlSteel;               //Steel 관련 컨트롤
        List<Control> _ctrlSize2;               //Size2 관련 컨트롤
        
        /// <summary>
        /// Stays CN_KOREA until OnLoadForm reads the project code; InitSize1Data, InitFPileData and
        /// UpdateFPileState branch on it.
        /// </summary>
        EN_NATION_CODE _nation = EN_NATION_CODE.CN_KOREA;  //현재 프로젝트에 설정된 국가코드

         #region Constructor

        /// <summary>
        /// Builds the layout and captions only; the corrosion controls, the control groups, the
        /// extra handlers and the parent stay unset on this path.
        /// </summary>
        public StructuralPropertyMembPage()//for designer
        {
            InitializeComponent();
            ApplyLanguage();
        }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="parent">상위폼</param>
        public StructuralPropertyMembPage(StructuralPropertyForm parent)
        {
            // Raised before InitializeComponent so that events fired while the designer code and
            // the module check set up controls are ignored by the handlers.
            _IsInit = true;
            _parentForm = parent;

            InitializeComponent();

            ApplyLanguage();

            // Must come before InitHandler, which attaches to the utxtCorrosion it creates, and
            // before the module check, which loops over the control lists it builds.
            InitCustomCtrl();
            InitHandler();

            DBAdapter dBAdapter = DBAdapter.GetDocPoint();
            dBAdapter.isConnectDB();

            uint moduleType = 0, projType = 0;
            // If the module query fails the constructor returns here, leaving both control sets
            // visible and _IsInit true; OnLoadForm clears the flag later.
            if (!dBAdapter.mainAdapter.GetCurProjModule(ref moduleType, ref projType))
                return;

            //파운데이션 모듈이면	
            _IsFdnModule = (moduleType == (uint)D_PGM_MODULE_TYPE._PILE);
            // The corrosion box and label sit at the same spot in grpSection as the Size2 combo
            // and label, so exactly one of the two sets is left visible for each module.
            if (_IsFdnModule)
            {
                foreach (Control ctrl in _ctrlSize2)
                    ctrl.Visible = false;
            }
            else
            {
                // Outside the pile module the pile group and casing group are both hidden and
                // disabled for the life of the page.
                grpFPile.Enabled = false;
                grpFPile.Visible = false;

                foreach (Control ctrl in _ctrlCorrosion)
                    ctrl.Visible = false;

                grpCasing.Hide();
            }

            _IsInit = false;
        }

       
        /// <summary>
        /// The null check covers the designer constructor, where InitCustomCtrl never runs and the
        /// lists stay null.
        /// </summary>
        ~StructuralPropertyMembPage()
        {
            if (_ctrlSize2 == null)
                return;

            _ctrlCorrosion.Clear();
            _ctrlConc.Clear();
            _ctrlSteel.Clear();
            _ctrlPileInstall.Clear();
            _ctrlTipType.Clear();
            _ctrlTipClose.Clear();
            _ctrlSize2.Clear();
        }

     
        #endregion

        #region Interface

        /// <summary>
        /// observer interface 구현
        /// </summary>
        void ObserverLanguage.LangUpdate()
        {
            // Re-applies every caption when the language observer fires, so a language switch
            // while the page is open updates it in place.
            ApplyLanguage();
        }

        #endregion

        /// <summary>
        /// 언어팩 변환
        /// </summary>
        private void ApplyLanguage()
        {
            // Layout is suspended on the groups and the picture box is put in init mode so the
            // caption changes below lay out once, in the matching resume calls at the end.
            grpMaterial.SuspendLayout();
            grpSection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShape)).BeginInit();
            grpFPile.SuspendLayout();
            this.SuspendLayout();

            grpMaterial.Text = TM._LS("IDS_SWX_COMM_MATERIAL");
            lblSteelGrade.Text = TM._LS("IDS_CMD_SPRO_GRADE_STEEL");
            lblConcGrade.Text = TM._LS("IDS_CMD_SPRO_CONCRETE");
            lblMatlType.Text = TM._LS("IDS_SWX_COMM_TYPE_MATERIAL");

            grpSection.Text = TM._LS("IDS_SWX_COMM_SECTION");
            lblCorrosion.Text = TM._LS("IDS_CMD_SPRO_CORROSION");
            lblSubShape.Text = TM._LS("IDS_CMD_SPRO_SHAPE_SUB");
            chkTapered.Text = TM._LS("IDS_CMD_SPRO_SECTION_SLOPE");
            // The Size captions carry "-1" and "-2"; UpdateTaperedState and UpdateUIByTapered
            // later switch lblSize1 between the bare caption and the "-1" form depending on the
            // tapered state.
            lblSize2.Text = TM._LS("IDS_SWX_COMM_SECTION") + "-2";
            lblSize1.Text = TM._LS("IDS_SWX_COMM_SECTION") + "-1";
            lblShape.Text = TM._LS("IDS_SWX_COMM_SHAPE");

            grpFPile.Text = TM._LS("IDS_CMD_SPRO_PILE_CONSTRUCTION_METHOD");
            rdoTipClose.Text = TM._LS("IDS_CMD_SPRO_SECTION_CLOSED");
            rdoTip.Text = TM._LS("IDS_CMD_SPRO_SECTION_OPEN");
            lblTipClose.Text = TM._LS("IDS_CMD_SPRO_TIP_BEARING_AREA");
            lblTipType.Text = TM._LS("IDS_CMD_SPRO_TIP_PROCESSING_METHOD");
            lblInstallType.Text = TM._LS("IDS_CMD_SPRO_CONSTRUCTION_METHOD");

            grpCasing.Text = TM._LSX("Casing");
            lblD3.Text = TM._LS("IDS_SPRO_CASING_D3");
            lblTw.Text = TM._LS("IDS_SPRO_CASING_TW");
            lblElast.Text = TM._LS("IDS_CMD_GMAT_ELASTICITY_COFF");

            grpMaterial.ResumeLayout(false);
            grpMaterial.PerformLayout();
            grpSection.ResumeLayout(false);
            grpSection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShape)).EndInit();
            grpFPile.ResumeLayout(false);
            grpFPile.PerformLayout();
            this.ResumeLayout(false);           
        }

        /// <summary>
        /// 콤보박스 인덱스 획득
        /// </summary>
        /// <param name="cobx"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        private int GetCobxIndex(ref ComboBox cobx, string str)
        {
            // Returns the position of str among the combo items, and 0 when the list is empty, str
            // is empty or str is not found; for items A, B, C, str B gives 1 and str Z gives 0.
            // Callers assign the result to SelectedIndex, so they check Items.Count first unless
            // the list is known to hold the user item.
            if (cobx.Items.Count == 0)
                return 0;

            if (str == string.Empty)
                return 0;

            int i = cobx.Items.IndexOf(str);
            if (i >= 0) return i;

            return 0;
        }

        #region Event Handler Function Ext

        /// <summary>
        /// 사용자 컨트롤을 생성한다.
        /// </summary>
        private void InitCustomCtrl()
        {
            // The corrosion box and its unit label are built here rather than in
            // InitializeComponent; the box is placed at the same point as cmbSize2, which is why
            // the constructor hides one of the two sets.
            utxtCorrosion = new GTS2D_adp.UnitText();
            ulblCorrosion = new GTS2D_adp.UnitLable();

            this.grpSection.SuspendLayout();
            this.SuspendLayout();
            // 
            // utxtCorrosion
            // 
            utxtCorrosion.Enabled = false;
            utxtCorrosion.Location = new System.Drawing.Point(130, 240);
            utxtCorrosion.Name = "utxtCorrosion";
            utxtCorrosion.Size = new System.Drawing.Size(100, 21);
            utxtCorrosion.TabIndex = 9;
            utxtCorrosion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // Both the box and the label use the length unit type, so the displayed unit matches
            // the value read back through GetValue in UpdateCorrosionData.
            utxtCorrosion.SetUnitType(D_UNITSYS._LENGTH);
            utxtCorrosion.TransValue = true;
            utxtCorrosion.UnitType = 0;
            utxtCorrosion.UnitValue = 1;
            utxtCorrosion.valueTypeDouble = true;
            // 
            // ulblCorrosion
            // 
            this.grpSection.Controls.Add(this.ulblCorrosion);
            this.ulblCorrosion.Enabled = false;
            this.ulblCorrosion.AutoSize = true;
            this.ulblCorrosion.Location = new System.Drawing.Point(234, 246);
            this.ulblCorrosion.Name = "ulblCorrosion";
            this.ulblCorrosion.Size = new System.Drawing.Size(38, 12);
            this.ulblCorrosion.TabIndex = 10;
            this.ulblCorrosion.Text = "m";
            this.ulblCorrosion.UnitType = 0;
            this.ulblCorrosion.SetUnitType(D_UNITSYS._LENGTH);
            this.grpSection.Controls.Add(this.utxtCorrosion);

            grpSection.ResumeLayout(false);
            grpSection.PerformLayout();
            this.ResumeLayout(false);

            // Each list groups a caption with its inputs so EnableControls and the visibility
            // loops treat them as one unit; the lists are created here and are assumed to exist by
            // every later method that uses them.
            _ctrlCorrosion = new List<Control>();
            _ctrlCorrosion.Add(lblCorrosion);
            _ctrlCorrosion.Add(utxtCorrosion);
            _ctrlCorrosion.Add(ulblCorrosion);

            _ctrlConc = new List<Control>();
            _ctrlConc.Add(lblConcGrade);
            _ctrlConc.Add(cmbConcGrade);

            _ctrlSteel = new List<Control>();
            _ctrlSteel.Add(lblSteelGrade);
            _ctrlSteel.Add(cmbSteelGrade);

            _ctrlTipType = new List<Control>();
            _ctrlTipType.Add(lblTipType);
            _ctrlTipType.Add(cmbTipType);

            _ctrlPileInstall = new List<Control>();
            _ctrlPileInstall.Add(lblInstallType);
            _ctrlPileInstall.Add(cmbInstallType);

            _ctrlTipClose = new List<Control>();
            _ctrlTipClose.Add(lblTipClose);
            _ctrlTipClose.Add(rdoTip);
            _ctrlTipClose.Add(rdoTipClose);

            _ctrlSize2 = new List<Control>();
            _ctrlSize2.Add(lblSize2);
            _ctrlSize2.Add(cmbSize2);

            // D3 and Tw use the length unit and the elasticity label uses the elasticity unit,
            // replacing the placeholder unit text set by the designer.
            untD3.SetUnitType(D_UNITSYS._LENGTH);
            untTw.SetUnitType(D_UNITSYS._LENGTH);
            untElast.SetUnitType(D_UNITSYS._ELAST);
        }

        /// <summary>
        /// 핸들러 초기화
        /// </summary>
        private void InitHandler()
        {
            // These handlers are attached in code because utxtCorrosion does not exist when
            // InitializeComponent runs and the pile and casing inputs are not wired there; the
            // section and material combos are wired in InitializeComponent.
            utxtCorrosion.TextChanged += new EventHandler(utxtCorrosion_TextChanged);
            cmbInstallType.SelectedIndexChanged += new EventHandler(cmbInstallType_SelectedIndexChanged);
            cmbTipType.SelectedIndexChanged += new EventHandler(cmbTipType_SelectedIndexChanged);
            // Both radio buttons share one handler; UpdateTipCloseData reads only
            // rdoTipClose.Checked, so either click gives the same stored value.
            rdoTip.Click += new EventHandler(rdoTipClose_Click);
            rdoTipClose.Click += new EventHandler(rdoTipClose_Click);

            utxtD3.TextChanged += new EventHandler(utxtCasing_TextChanged);
            utxtTw.TextChanged += new EventHandler(utxtCasing_TextChanged);
            utxtElast.TextChanged += new EventHandler(utxtCasing_TextChanged);
        }

        #endregion

        #region Init Function
        /// <summary>
        /// ctrl 활성비활성 업데이트
        /// </summary>
        /// <param name="lstCtrl">컨트롤 list</param>
        private void EnableControls(List<Control> lstCtrl, bool enable)
        {
            // Sets the same Enabled value on every control in the list; an empty list changes
            // nothing.
            foreach (Control ctrl in lstCtrl)
                ctrl.Enabled = enable;
        }

        /// <summary>
        /// 컨트롤 초기화
        /// </summary>
        private void InitCtrl()
        {
            // The stored shape and sub-shape are read before the combos are rebuilt, because
            // ResetItem in the Init methods clears the current selection.
            uint nShape = _parentForm.CurSproData.Sect.nShape;
            uint nSubShape = _parentForm.CurSproData.Sect.nSubShape;

            InitShapeCombo();
            InitSubShapeCombo();

            cmbShape.SetCurrentSelByKey(nShape);
            cmbSubShape.SetCurrentSelByKey(nSubShape);

            // Order matters here: the shape picture is drawn first, then the sub-shape state is
            // set, and UpdateSubShapeDesign replaces the picture only when the sub-shape combo is
            // enabled, as for a hollow box.
            UpdateShapeDesign();
            InitSubShapeState();
            UpdateSubShapeDesign();

            UpdateTaperedState();

            // The material list depends on the selected shape, and the concrete and steel lists
            // depend on the selected material type, so the shape must be set before this call and
            // the material type before InitConcreteData and InitSteelData.
            InitMatlCombo();
            cmbMatlType.SetCurrentSelByKey(_parentForm.CurSproData.Matl.nMatlType);

            InitConcreteData();
            InitSteelData();
            InitSize1Data();
            InitSize2Data();

            // Pile data is loaded only in the pile module; elsewhere the pile group stays hidden
            // and its combos stay empty.
            if (_IsFdnModule)
            {
                InitFPileData();
            }

            // Concrete and steel lists always end with the user item, so index 0 exists; a stored
            // grade name that is no longer offered falls back to the first entry.
            cmbConcGrade.SelectedIndex = GetCobxIndex(ref cmbConcGrade, _parentForm.CurSproData.Matl.Prop1.strDBName);
            cmbSteelGrade.SelectedIndex = GetCobxIndex(ref cmbSteelGrade, _parentForm.CurSproData.Matl.Prop2.strDBName);

            // Enables the concrete and steel inputs for the stored material type; CONCRETE1
            // enables both, and a type not named here leaves their enabled state as it was.
            switch ((D_SMAT)(int)_parentForm.CurSproData.Matl.nMatlType)
            {
                case D_SMAT.CONCRETE:
                case D_SMAT.CONCRETE_ONLY:
                    EnableControls(_ctrlConc, true);
                    EnableControls(_ctrlSteel, false);
                    break;
                case D_SMAT.STEEL1:
                case D_SMAT.STEEL_CR:
                case D_SMAT.STEEL_BR:
                case D_SMAT.STEEL_BC:
                    EnableControls(_ctrlConc, false);
                    EnableControls(_ctrlSteel, true);
                    break;
                case D_SMAT.CONCRETE1:
                    EnableControls(_ctrlConc, true);
                    EnableControls(_ctrlSteel, true);
                    break;
                case D_SMAT.INPUT_VALUE:
                case D_SMAT.USER_DEFINE:
                case D_SMAT.TRAFFIC_SECTION_MATERIAL:
                    EnableControls(_ctrlConc, false);
                    EnableControls(_ctrlSteel, false);
                    break;
            }

            // Size lists can be empty when the query returns nothing, so the selection is set only
            // when there are items.
            if (cmbSize1.Items.Count > 0)
                cmbSize1.SelectedIndex = GetCobxIndex(ref cmbSize1, _parentForm.CurSproData.Sect.Prop1.strDBName);
            if (cmbSize2.Items.Count > 0)
                cmbSize2.SelectedIndex = GetCobxIndex(ref cmbSize2, _parentForm.CurSproData.Sect.Prop2.strDBName);
        }

        /// <summary>
        /// Shape 콤보 초기화
        /// </summary>
        private void InitShapeCombo()
        {
            // Rebuilds the shape list for the parent's current property type, keyed by shape id
            // and labelled with the adapter's shape name; the previous selection is lost and must
            // be restored by the caller.
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            List<int> shapes = new List<int>();
            dbAdapter.attrAdapter.GetShapeListBySproType((int)_parentForm.GetSproType(), shapes);

            cmbShape.ResetItem();
            foreach (int shape in shapes)
                cmbShape.AddItem((uint)shape, CAttrAdapter.GetShapeName(shape));
        }

        /// <summary>
        /// SubShape 콤보 초기화
        /// </summary>
        private void InitSubShapeCombo()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            List<int> Subshapes = new List<int>();
            // The sub-shape list does not depend on the property type or shape, so it is the same
            // on every rebuild.
            dbAdapter.attrAdapter.GetSubShapeList(Subshapes);

            cmbSubShape.ResetItem();
            foreach (int shape in Subshapes)
                cmbSubShape.AddItem((uint)shape, CAttrAdapter.GetSubShapeName(shape));
        }

        /// <summary>
        /// Material 콤보 초기화
        /// </summary>
        private void InitMatlCombo()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            // Diaphragm walls get only CONCRETE and PHC piles only STEEL1; every other type gets
            // the materials the adapter lists for the selected shape, so the shape must already be
            // selected.
            D_SPRO_TYPE type = (D_SPRO_TYPE)(int)_parentForm.GetSproType();

            cmbMatlType.ResetItem();
            if (type == D_SPRO_TYPE.DIAPHRAGM_WALL)
            {
                cmbMatlType.AddItem((uint)D_SMAT.CONCRETE, CAttrAdapter.GetSmatName((int)D_SMAT.CONCRETE));
                return;
            }
            if (type == D_SPRO_TYPE.PHC_PILE)
            {
                cmbMatlType.AddItem((uint)D_SMAT.STEEL1, CAttrAdapter.GetSmatName((int)D_SMAT.STEEL1));
                return;
            }

            List<int> matl = new List<int>();
            dbAdapter.attrAdapter.GetSmatListByShape((int)cmbShape.GetCurSelKey(), matl);

            foreach (int ma in matl)
                cmbMatlType.AddItem((uint)ma, CAttrAdapter.GetSmatName(ma));
        }

        /// <summary>
        /// 콘크리트 콤보 초기화
        /// </summary>
        private void InitConcreteData()
        {
            // When the parent's standard combo text equals the IDS_NONE caption, the list holds
            // only the user item and no database query is made.
            string code = _parentForm.GetCurStandardCombo();

            if (code == TM._LS("IDS_NONE"))
            {
                cmbConcGrade.Items.Clear();
                cmbConcGrade.Items.Add(TM._LS("IDS_SWX_COMM_USER"));
                return;
            }

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            // The query is keyed by the standard and the display name of the selected material
            // type, so changing either one requires this list to be rebuilt.
            string type = CAttrAdapter.GetSmatName((int)cmbMatlType.GetCurSelKey());

            List<string> names = new List<string>();
			List<string> keys = new List<string>();

            // The concrete combo shows the names list; when the query fails the list is cleared
            // and only the user item remains.
            if (dbAdapter.attrAdapter.GetSproMatlDBList(code, type, names, keys))
            {
                cmbConcGrade.Items.Clear();
                foreach (string name in names)
                    cmbConcGrade.Items.Add(name);
            }
            else
                cmbConcGrade.Items.Clear();

            // The user item is always appended last, so the list is never empty and
            // GetConcreteData can fall back to item 0.
            cmbConcGrade.Items.Add(TM._LS("IDS_SWX_COMM_USER"));
        }

        /// <summary>
        /// 강재 콤보 초기화
        /// </summary>
        private void InitSteelData()
        {
            // Cleared before the IDS_NONE check, so both paths start from an empty list and end
            // with the user item.
            string code = _parentForm.GetCurStandardCombo();

            cmbSteelGrade.Items.Clear();

            if (code == TM._LS("IDS_NONE"))
            {
                cmbSteelGrade.Items.Add(TM._LS("IDS_SWX_COMM_USER"));
                return;
            }

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            string type = CAttrAdapter.GetSmatName((int)cmbMatlType.GetCurSelKey());

            List<string> names = new List<string>();
			List<string> keys = new List<string>();

            // Unlike the concrete list, the steel combo is filled from the keys list of the same
            // query; on failure only the user item is added.
            if (dbAdapter.attrAdapter.GetSproMatlDBList(code, type, names, keys))
            {
                foreach (string name in keys)
                    cmbSteelGrade.Items.Add(name);
            }

            cmbSteelGrade.Items.Add(TM._LS("IDS_SWX_COMM_USER"));
        }

        /// <summary>
        /// 단면-1 콤보 초기화
        /// </summary>
        private void InitSize1Data()
        {
            // With no standard selected, Size1 offers only the user item; otherwise the list comes
            // from the property type name, standard, shape name and sub-shape name.
            string code = _parentForm.GetCurStandardCombo();

            if (code == TM._LS("IDS_NONE"))
            {
                cmbSize1.Items.Clear();
                cmbSize1.Items.Add(TM._LS("IDS_SWX_COMM_USER"));
                return;
            }

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            string sproType = _parentForm.GetSproTypeName();
            string shape = CAttrAdapter.GetShapeName((int)cmbShape.GetCurSelKey());
            string subShape = CAttrAdapter.GetSubShapeName((int)cmbSubShape.GetCurSelKey());

            List<string> size1 = new List<string>();
            dbAdapter.attrAdapter.GetSproSizeDBList(sproType, code, shape, subShape, size1);

            cmbSize1.Items.Clear();

            foreach (string size in size1)
                cmbSize1.Items.Add(size);

            // For the Korean code with a traffic section type, the user item is removed from the
            // size list, so only database sizes can be picked there.
            D_SPRO_TYPE type = (D_SPRO_TYPE)(int)_parentForm.GetSproType();
            if (_nation == EN_NATION_CODE.CN_KOREA && type == D_SPRO_TYPE.TRAFFIC_SECTION)
            {
                cmbSize1.Items.Remove(TM._LS("IDS_SWX_COMM_USER"));
            }

        }

        /// <summary>
        /// 단면-2 콤보 초기화
        /// </summary>
        private void InitSize2Data()
        {
            // Size2 runs the same query as Size1, so both combos offer the same sizes for the
            // current shape and standard.
            string code = _parentForm.GetCurStandardCombo();

            if (code == TM._LS("IDS_NONE"))
            {
                cmbSize2.Items.Clear();
                cmbSize2.Items.Add(TM._LS("IDS_SWX_COMM_USER"));
                return;
            }
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            string sproType = _parentForm.GetSproTypeName();
            string shape = CAttrAdapter.GetShapeName((int)cmbShape.GetCurSelKey());
            string subShape = CAttrAdapter.GetSubShapeName((int)cmbSubShape.GetCurSelKey());

            List<string> size2 = new List<string>();
            dbAdapter.attrAdapter.GetSproSizeDBList(sproType, code, shape, subShape, size2);

            cmbSize2.Items.Clear();

            foreach (string size in size2)
                cmbSize2.Items.Add(size);

        }

        /// <summary>
        /// 파일 파일 데이터 초기화
        /// </summary>
        private void InitFPileData()
        {
            // Fills the installation and tip combos for the selected shape, selects the stored
            // values, and then sets visibility and enabled state by property type and national
            // code.
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            List<int> installation = new List<int>();
            dbAdapter.attrAdapter.GetFPileInstallListByShape((int)cmbShape.GetCurSelKey(), installation);

            cmbInstallType.ResetItem();
            foreach (int install in installation)
                cmbInstallType.AddItem((uint)install, CAttrAdapter.GetFPileInstallName(install));

            dbAdapter.attrAdapter.GetFPileTipListByShape((int)cmbShape.GetCurSelKey(), installation);

            cmbTipType.ResetItem();
            foreach (int tp in installation)
                cmbTipType.AddItem((uint)tp, CAttrAdapter.GetFPileTipName(tp));

            // The stored installation and tip keys are selected after both lists are built, so the
            // combos show the record's values when they are still offered.
            cmbInstallType.SetCurrentSelByKey(_parentForm.CurSproData.FPile.nInstallationType);
            cmbTipType.SetCurrentSelByKey(_parentForm.CurSproData.FPile.nTipType);

            D_SPRO_TYPE type = (D_SPRO_TYPE)(int)_parentForm.GetSproType();
            D_SHAPE shape = (D_SHAPE)(int)cmbShape.GetCurSelKey();

            // Both groups are enabled first so each branch below starts from the same state and
            // turns off only what it needs.
            grpCasing.Enabled = true;
            grpFPile.Enabled = true;
            // A casing shows its corrosion value from dCorrSAP and the casing inputs, and swaps
            // the casing group in for the pile group; the remaining pile rules do not apply to it.
            if (type == D_SPRO_TYPE.CASING)
            {
                utxtCorrosion.SetValue(_parentForm.CurSproData.FPile.dCorrSAP);
                EnableControls(_ctrlCorrosion, true);

                utxtTw.SetValue(_parentForm.CurSproData.FPile.dCasingTw);
                utxtD3.SetValue(_parentForm.CurSproData.FPile.dCasingD3);
                utxtElast.SetValue(_parentForm.CurSproData.FPile.dCasingElast);
                grpCasing.Show();
                grpFPile.Hide();
                return;
            }
            // A master casing keeps both groups and the corrosion input disabled and leaves the
            // group visibility as it was.
            if (type == D_SPRO_TYPE.MASTER_CASING)
            {
                EnableControls(_ctrlCorrosion, false);
                grpCasing.Enabled = false;
                grpFPile.Enabled = false;
                return;
            }
            // A traffic section that is not a PHC pile shape is forced to a closed tip: nTipClose
            // is set to 1 in the record, the open option is disabled, and the corrosion and both
            // grade inputs are turned off.
            if (type == D_SPRO_TYPE.TRAFFIC_SECTION && shape != D_SHAPE.PHC_PILE)
            {
                rdoTip.Enabled = false;
                _parentForm.CurSproData.FPile.nTipClose = 1;
                rdoTipClose.Checked = true;
                EnableControls(_ctrlCorrosion, false);
                EnableControls(_ctrlConc, false);
                EnableControls(_ctrlSteel, false);
                grpCasing.Hide();
                grpFPile.Show();
                return;
            }

            // Other pile types show dCorrosion, the field UpdateCorrosionData writes for every
            // type except a casing.
            utxtCorrosion.SetValue(_parentForm.CurSproData.FPile.dCorrosion);
            utxtTw.SetValue(_parentForm.CurSproData.FPile.dCasingTw);
            utxtD3.SetValue(_parentForm.CurSproData.FPile.dCasingD3);
            utxtElast.SetValue(_parentForm.CurSproData.FPile.dCasingElast);

            // Corrosion is editable only for a PHC pile, installation for every type but a
            // diaphragm wall, and the tip bearing choice for every type but a diaphragm wall or a
            // steel pipe.
            EnableControls(_ctrlCorrosion, type == D_SPRO_TYPE.PHC_PILE);
            EnableControls(_ctrlPileInstall, type != D_SPRO_TYPE.DIAPHRAGM_WALL);
            EnableControls(_ctrlTipClose, type != D_SPRO_TYPE.DIAPHRAGM_WALL && type != D_SPRO_TYPE.STEEL_PIPE);

            // For the Chinese, Japanese and Korean civil pile codes the whole pile group and the
            // corrosion input are disabled, overriding the choices just made.
            if (_nation == EN_NATION_CODE.CN_CHINA             //중국 코드
            || _nation == EN_NATION_CODE.CN_JAPAN              //일본 코드
            || _nation == EN_NATION_CODE.CN_KOREA_CIVIL_PILE)   //대한민국 Civil Pile 코드                    
            {
                grpFPile.Enabled = false;
                EnableControls(_ctrlCorrosion, false);
            }
            // The tip type is editable only for bored piles and locked for driven ones; any other
            // installation value leaves it as it was.
            if(_parentForm.CurSproData.FPile.nInstallationType == (int)D_FPILE_INSTALL.DRIVING)
            {
                EnableControls(_ctrlTipType, false);
            }
            else if (_parentForm.CurSproData.FPile.nInstallationType == (int)D_FPILE_INSTALL.BORING)
            {
                EnableControls(_ctrlTipType, true);
            }

            // nTipClose 0 checks the open option and any other value checks the closed one, so
            // exactly one radio button is checked.
            rdoTip.Checked = _parentForm.CurSproData.FPile.nTipClose == 0;
            rdoTipClose.Checked = !rdoTip.Checked;

            grpCasing.Hide();
            grpFPile.Show();
        }

        /// <summary>
        /// 부형상 콤보 초기화
        /// </summary>
        private void InitSubShapeState()
        {
            // Only a hollow box has sub-shapes, so the sub-shape label and combo are enabled for
            // that shape alone.
            D_SHAPE shape = (D_SHAPE)(int)cmbShape.GetCurSelKey();

            if (shape == D_SHAPE.HOLLOW_BOX)
            {
                lblSubShape.Enabled = cmbSubShape.Enabled = true;
            }
            else
            {
                lblSubShape.Enabled = cmbSubShape.Enabled = false;
            }
        }
        #endregion

        #region Update Function
                
        /// <summary>
        /// Control의 변경중 업데이트를 체크하는 함수
        /// </summary>
        /// <returns>변경중이라면 true, 변경중이지 않다면 false</returns>
        private bool IsStateChanging()
        {
            // Returns true while construction, a reload or any update chain is running; every
            // event handler checks it before dispatching a message.
            if (_IsInit
            ||  _IsLoading
            ||  _IsSproTypeChanging
            ||  _IsStandareChanging
            ||	_IsShapechanging
            ||	_IsSubShapechanging
            ||	_IsSize1Changing
            ||	_IsSize2Changing
            ||	_IsTaperedChanging
            ||	_IsMaterialChanging
            ||	_IsConcreteChanging
            || _IsSteelChanging
            || _IsReLoading)
                return true;

            return false;
        }

        /// <summary>
        /// Lets the parent read whether tapering applies to the current type and shape.
        /// </summary>
        internal bool GetTaperedEnabled()
        {
            return chkTapered.Enabled;
        }

        internal string GetConcreteData()
        {
            // Returns the selected grade text, or the first item when nothing is selected; the
            // list holds at least the user item once InitConcreteData has run.
            return cmbConcGrade.SelectedItem != null ? cmbConcGrade.SelectedItem.ToString() : cmbConcGrade.Items[0].ToString();
        }

        internal string GetSteelData()
        {
            return cmbSteelGrade.SelectedItem != null ? cmbSteelGrade.SelectedItem.ToString() : cmbSteelGrade.Items[0].ToString();
        }

        /// <summary>
        /// 쉐입정보를 업데이트한다.
        /// </summary>
        private void UpdateShapeData()
        {
            // Keeps the current shape key, rebuilds the list for the new property type, and
            // reselects that key when it is still offered, otherwise the first shape; with an
            // empty list it returns without touching CurSproData.
            uint nShape = cmbShape.GetCurSelKey();

            InitShapeCombo();

            if (cmbShape.Items.Count < 1)
                return;

            if (!cmbShape.SetCurrentSelByKey(nShape))
                cmbShape.SelectedIndex = 0;

            // The record is updated only after the selection settles, so it always holds a key
            // that is present in the list.
            _parentForm.CurSproData.Sect.nShape = cmbShape.GetCurSelKey();

            UpdateShapeDesign();
        }

        /// <summary>
        /// 쉐입컨트롤 정보를 업데이트한다.
        /// </summary>
        private void UpdateShapeDesign()
        {
            // NONE returns early and keeps the previous picture; the picture box is wrapped in
            // BeginInit and EndInit while the image is swapped.
            D_SHAPE nShape = (D_SHAPE)(int)cmbShape.GetCurSelKey();

            if (nShape == D_SHAPE.NONE)
                return;

            ((System.ComponentModel.ISupportInitialize)(this.picShape)).BeginInit();

            switch (nShape)
            {
                case D_SHAPE.ROUND_SOLID:       //r
                    picShape.Image = Resources.sect_srnd;
                    break;
                case D_SHAPE.RECT_SOLID:        //b, h
                    picShape.Image = Resources.sect_srec;
                    break;
                case D_SHAPE.STEEL_PIPE:        //d, t
                    picShape.Image = Resources.sect_pipe;
                    break;
                case D_SHAPE.BOX:
                    picShape.Image = Resources.sect_box;
                    break;
                case D_SHAPE.STEEL_PILE:        //type, d, d2, w, t, tw, r, d4
                    picShape.Image = Resources.sect_hpile;
                    break;
                case D_SHAPE.T_SEC:             //tf, b, tw, h, d,radius
                    picShape.Image = Resources.sect_tsec;
                    break;
                case D_SHAPE.L_SEC:             //t1, b1, t2, b2
                    picShape.Image = Resources.sect_lsec;
                    break;
                case D_SHAPE.CIRCUIT_BOX:       //d, w, ad, ag, bg, r1, r2
                    picShape.Image = Resources.sect_chb;
                    break;
                case D_SHAPE.PHC_PILE:
                    picShape.Image = Resources.sect_PHCPile;
                    break;
                case D_SHAPE.STRAND:
                    picShape.Image = Resources.sect_strand;
                    break;
                case D_SHAPE.EXTERNAL:
                case D_SHAPE.OVREBAR:
                    picShape.Image = Resources.sect_user;
                    break;
                case D_SHAPE.MASTER_CASING:
                case D_SHAPE.EXTERNAL_STEEL_H:
                case D_SHAPE.EXTERNAL_STEEL_T:
                case D_SHAPE.EXTERNAL_STEEL_C:
                    picShape.Image = Resources.EXT_S;
                    break;
                case D_SHAPE.MECHANICAL_COUPLER:
                case D_SHAPE.SPLIT_STEEL_H:
                case D_SHAPE.SPLIT_STEEL_T:
                    picShape.Image = Resources.EXT_HD;
                    break;
                case D_SHAPE.SAP_SECT:
                    picShape.Image = Resources.SAP;
                    break;
                case D_SHAPE.PCSP:
                    picShape.Image = Resources.PF;
                    break;
                // Hollow box and casing pipe keep the current image here; for a hollow box
                // UpdateSubShapeDesign supplies the picture from the sub-shape.
                case D_SHAPE.HOLLOW_BOX:        //sub-type, b, h, tw, th, radius, open
                case D_SHAPE.CASING_PIPE:
                    break;
            }
            ((System.ComponentModel.ISupportInitialize)(this.picShape)).EndInit();
        }

        /// <summary>
        /// 부형상 정보를 업데이트한다.
        /// </summary>
        private void UpdateSubShapeData()
        {
            // Stores the selected sub-shape key; the key is used even when the sub-shape combo is
            // disabled.
            _parentForm.CurSproData.Sect.nSubShape = cmbSubShape.GetCurSelKey();
        }

        /// <summary>
        /// 부형상 상태를 업데이트한다.
        /// </summary>
        private void UpdateSubShapeState()
        {
            D_SHAPE nShape = (D_SHAPE)(int)cmbShape.GetCurSelKey();

            // Same rule as InitSubShapeState, followed by a redraw so the hollow box picture
            // follows the sub-shape.
            lblSubShape.Enabled = cmbSubShape.Enabled = (nShape == D_SHAPE.HOLLOW_BOX) ? true : false;

            UpdateSubShapeDesign();
        }

        /// <summary>
        /// 부형상 컨트롤 정보를 업데이트한다.
        /// </summary>
        private void UpdateSubShapeDesign()
        {
            // Runs only while the sub-shape label is enabled, which holds only for a hollow box,
            // so other shapes keep the picture from UpdateShapeDesign.
            if (!lblSubShape.Enabled) return;

            ((System.ComponentModel.ISupportInitialize)(this.picShape)).BeginInit();

            D_SHEET nSubShape = (D_SHEET)(int)cmbSubShape.GetCurSelKey();

            // USER_ONE_SHEET and USER_TWO_SHEETS reuse the pictures of ONE_SHEET and ONE_SHEETS; a
            // sub-shape not named here keeps the current picture.
            switch (nSubShape)
            {
                case D_SHEET.ONE_SHEET:
                    picShape.Image = Resources.sect_sheet1;
                    break;
                case D_SHEET.ONE_SHEETS:
                    picShape.Image = Resources.sect_sheet2;
                    break;
                case D_SHEET.TWO_SHEETS:
                    picShape.Image = Resources.sect_sheet3;
                    break;
                case D_SHEET.THREE_SHEETS:
                    picShape.Image = Resources.sect_sheet4;
                    break;
                case D_SHEET.FOUR_SHEETS:
                    picShape.Image = Resources.sect_sheet5;
                    break;
                case D_SHEET.FIVE_SHEETS:
                    picShape.Image = Resources.sect_sheet6;
                    break;

                case D_SHEET.EXT_ONE_SHEET:
                    picShape.Image = Resources.sect_sheet11;
                    break;
                case D_SHEET.USER_ONE_SHEET:
                    picShape.Image = Resources.sect_sheet1;
                    break;
                case D_SHEET.USER_TWO_SHEETS:
                    picShape.Image = Resources.sect_sheet2;
                    break;
            }
            ((System.ComponentModel.ISupportInitialize)(this.picShape)).EndInit();
        }

        /// <summary>
        /// 경사단면 상태를 업데이트한다
        /// </summary>
        private void UpdateTaperedState()
        {
            // Only the FIG_MEMB_PROP and STRUCTURE_REBAR_PROP types can be tapered, and not for
            // hollow or circuit boxes; there the checkbox shows the stored bTapered value and
            // Size2 follows it.
            D_SPRO_TYPE type = (D_SPRO_TYPE)(int)_parentForm.GetSproType();
            D_SHAPE shape = (D_SHAPE)(int)cmbShape.GetCurSelKey();

            switch (type)
            {
                case D_SPRO_TYPE.FIG_MEMB_PROP:
                case D_SPRO_TYPE.STRUCTURE_REBAR_PROP:
                    if (shape != D_SHAPE.HOLLOW_BOX && shape != D_SHAPE.CIRCUIT_BOX)
                    {
                        chkTapered.Enabled = true;
                        chkTapered.Checked = _parentForm.CurSproData.Sect.bTapered;
                        EnableControls(_ctrlSize2, chkTapered.Checked);
                    }
                    else
                    {
                        chkTapered.Enabled = false;
                        EnableControls(_ctrlSize2, false);
                    }
                    break;
                default:
                    // Every other type clears and disables the checkbox; the CheckedChanged event
                    // this raises is ignored because the callers run with a busy flag set.
                    chkTapered.Enabled = chkTapered.Checked = false;
                    EnableControls(_ctrlSize2, false);
                    break;
            }

            // When not tapered, Size1 shows the bare section caption, since there is no second
            // size to tell it apart from.
            if (!chkTapered.Checked)
                lblSize1.Text = TM._LS("IDS_SWX_COMM_SECTION");
        }

        /// <summary>
        /// 단면-1 정보를 업데이트 한다.
        /// </summary>
        private void UpdateSize1Data()
        {
            // Convert.ToString returns an empty string for a null item, so with nothing selected
            // the lookup falls back to index 0.
            string size = System.Convert.ToString(cmbSize1.SelectedItem);
            InitSize1Data();

            // An empty rebuilt list leaves both the combo and the record unchanged.
            if (cmbSize1.Items.Count < 1) return;

            cmbSize1.SelectedIndex = GetCobxIndex(ref cmbSize1, size);
            // strDBName receives the text captured before the rebuild, while the combo shows the
            // item at the restored index.
            _parentForm.CurSproData.Sect.Prop1.strDBName = size;
        }

        /// <summary>
        /// 단면-2 정보를 업데이트 한다.
        /// </summary>
        private void UpdateSize2Data()
        {
            // The pile module hides Size2, so its list and the record's second size are left
            // alone.
            if (_IsFdnModule) return;          //파운데이션 모듈인 경우 단면-2 비활성화

            string size = System.Convert.ToString(cmbSize2.SelectedItem);
            InitSize2Data();

            if (cmbSize2.Items.Count < 1) return;

            cmbSize2.SelectedIndex = GetCobxIndex(ref cmbSize2, size);
            _parentForm.CurSproData.Sect.Prop2.strDBName = size;
        }


        /// <summary>
        /// 재질에 대한 정보를 업데이트한다
        /// </summary>
        private void UpdateMaterialData()
        {
            // Keeps the current material key across the rebuild and falls back to the first
            // material when the new shape or type no longer offers it.
            uint curMatl = cmbMatlType.GetCurSelKey();

            InitMatlCombo();

            if (cmbMatlType.Items.Count < 1)
                return;

            if (!cmbMatlType.SetCurrentSelByKey(curMatl))
                cmbMatlType.SelectedIndex = 0;

            curMatl = cmbMatlType.GetCurSelKey();
            // The record's material type is written before the enable switch, so CurSproData
            // always matches the selected material.
            _parentForm.CurSproData.Matl.nMatlType = curMatl;
            switch ((D_SMAT)(int)curMatl)
            {
                case D_SMAT.INPUT_VALUE:
                case D_SMAT.USER_DEFINE:
                case D_SMAT.TRAFFIC_SECTION_MATERIAL:
                    EnableControls(_ctrlConc, false);
                    EnableControls(_ctrlSteel, false);
                    break;
                case D_SMAT.CONCRETE:
                case D_SMAT.CONCRETE_ONLY:
                    EnableControls(_ctrlConc, true);
                    EnableControls(_ctrlSteel, false);
                    break;
                case D_SMAT.STEEL1:
                case D_SMAT.STEEL_CR: 
                case D_SMAT.STEEL_BR:
                case D_SMAT.STEEL_BC:
                    EnableControls(_ctrlConc, false);
                    EnableControls(_ctrlSteel, true);
                    // For a steel material the steel caption becomes the material name followed by
                    // the grade caption; CONCRETE1 restores the plain steel grade caption.
                    lblSteelGrade.Text = CAttrAdapter.GetSmatName((int)curMatl) + TM._LS("IDS_GRADE");
                    break;
                case D_SMAT.CONCRETE1:
                    EnableControls(_ctrlConc, true);
                    EnableControls(_ctrlSteel, true);
                    lblSteelGrade.Text = TM._LS("IDS_CMD_SPRO_GRADE_STEEL");
                    break;
            }
        }

        /// <summary>
        /// 콘크리트에 대한 정보를 업데이트 한다.
        /// </summary>
        private void UpdateConcreteData()
        {
            // With no grade selected there is nothing to restore, so the list is not rebuilt and
            // the record is left unchanged.
            if (cmbConcGrade.SelectedItem == null)
                return;

            string item = cmbConcGrade.SelectedItem.ToString();

            InitConcreteData();

            if (cmbConcGrade.Items.Count < 1)
                return;

            // If the old grade is not in the rebuilt list, index 0 is chosen and that item's text,
            // not the old one, is written to Prop1.strDBName.
            cmbConcGrade.SelectedIndex = GetCobxIndex(ref cmbConcGrade, item);
            _parentForm.CurSproData.Matl.Prop1.strDBName = cmbConcGrade.SelectedItem.ToString();
        }

        /// <summary>
        /// 강재에 대한 정보를 업데이트한다.
        /// </summary>
        private void UpdateSteelData()
        {
            if (cmbSteelGrade.SelectedItem == null)
                return;

            string item = cmbSteelGrade.SelectedItem.ToString();

            // Rebuilds the steel list for the current standard and material type, then restores
            // the previous grade by text, or the first item, and stores the grade now shown.
            InitSteelData();

            if (cmbSteelGrade.Items.Count < 1)
                return;

            cmbSteelGrade.SelectedIndex = GetCobxIndex(ref cmbSteelGrade, item);
            _parentForm.CurSproData.Matl.Prop2.strDBName = cmbSteelGrade.SelectedItem.ToString();
        }

        /// <summary>
        /// 단면정보를 업데이트 한다.
        /// </summary>
        public void UpdateSectProp1Data()
        {
            // Needs a selection in cmbSize1 whenever the list has items; the section lookup fills
            // Sect.Prop1 and may also write into Matl.
            if (cmbSize1.Items.Count == 0) return;

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            string code = _parentForm.GetCurStandardCombo();
            string shape = CAttrAdapter.GetShapeName((int)cmbShape.GetCurSelKey());
            string subshape = CAttrAdapter.GetSubShapeName((int)cmbSubShape.GetCurSelKey());
            string item = cmbSize1.SelectedItem.ToString();

            // The user item is recorded as the section's DB name before the lookup, so the record
            // shows a user-defined section even if the adapter finds nothing for it.
            if (item == TM._LS("IDS_SWX_COMM_USER")) _parentForm.CurSproData.Sect.Prop1.strDBName = item;
            dbAdapter.attrAdapter.GetSectDBData(code, shape, subshape, item, _parentForm.CurSproData.Sect.Prop1, _parentForm.CurSproData.Matl);
        }

        /// <summary>
        /// 단면-2에 정보를 업데이트 한다.
        /// </summary>
        public void UpdateSectProp2Data()
        {
            // Same lookup as UpdateSectProp1Data, using the Size2 selection and filling
            // Sect.Prop2.
            if (cmbSize2.Items.Count == 0) return;

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            string code = _parentForm.GetCurStandardCombo();
            string shape = CAttrAdapter.GetShapeName((int)cmbShape.GetCurSelKey());
            string subshape = CAttrAdapter.GetSubShapeName((int)cmbSubShape.GetCurSelKey());
            string item = cmbSize2.SelectedItem.ToString();

            if (item == TM._LS("IDS_SWX_COMM_USER")) _parentForm.CurSproData.Sect.Prop2.strDBName = item;
            dbAdapter.attrAdapter.GetSectDBData(code, shape, subshape, item, _parentForm.CurSproData.Sect.Prop2, _parentForm.CurSproData.Matl);
        }

        /// <summary>
        /// 재료 데이터를 업데이트 한다.
        /// </summary>
        private void UpdateMatlProp1Data()
        {
            // Without a concrete grade the method stops, except for traffic section and
            // user-defined materials, which take their lookup key from the Size1 text instead.
            if (cmbConcGrade.SelectedItem == null)                                              //콘크리트 등급 미선택시
                if (cmbMatlType.GetCurSelKey() != (uint)D_SMAT.TRAFFIC_SECTION_MATERIAL
                 && cmbMatlType.GetCurSelKey() != (uint)D_SMAT.USER_DEFINE)
                    return;

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            string code = _parentForm.GetCurStandardCombo();
            string type = CAttrAdapter.GetSmatName((int)cmbMatlType.GetCurSelKey());
            
            string item = string.Empty ;

            D_SHAPE shape = (D_SHAPE)(int)cmbShape.GetCurSelKey(); 

            //TrafficSection
             if (cmbMatlType.GetCurSelKey() == (uint)D_SMAT.TRAFFIC_SECTION_MATERIAL )
             {
                 string size1 = cmbSize1.SelectedItem != null ? cmbSize1.SelectedItem.ToString() : string.Empty;

                 if (size1.Contains("Type A"))
                 {
                     item = "Type A";    
                 }
                 else if (size1.Contains("Type B"))
                 {
                     item = "Type B";
                 }
                 else if (size1.Contains("Type C"))
                 {
                     item = "Type C";
                 }
                 else
                 {
                     item = cmbConcGrade.SelectedItem != null ? cmbConcGrade.SelectedItem.ToString() : string.Empty;
                 }
             }
             else if (cmbMatlType.GetCurSelKey() == (uint)D_SMAT.USER_DEFINE)
             {
                 // A user-defined material uses the whole Size1 text as its lookup key.
                 item = cmbSize1.SelectedItem != null ? cmbSize1.SelectedItem.ToString() : string.Empty;
             }
             else
             {
                 item = cmbConcGrade.SelectedItem.ToString();
             }

            // For PHC pile and PCSP shapes the user item only records its name and skips the
            // database lookup.
            if (shape == D_SHAPE.PHC_PILE || shape == D_SHAPE.PCSP)
            {
                if (item == TM._LS("IDS_SWX_COMM_USER"))
                {
                    _parentForm.CurSproData.Matl.Prop1.strDBName = item;
                    return;
                }
            }
            // The shape id and the Size1 index are passed along, so the result can depend on the
            // selected size as well as the grade.
            dbAdapter.attrAdapter.GetMatlDBData(code, type, item, _parentForm.CurSproData.Matl.Prop1, (int)shape, cmbSize1.SelectedIndex);
        }

        /// <summary>
        /// 강재 데이터를 업데이트 한다.
        /// </summary>
        private void UpdateMatlProp2Data()
        {
            // Fills Matl.Prop2 from the selected steel grade; the user item records only its name,
            // and the lookup passes 0 for both shape and size index.
            if (cmbSteelGrade.SelectedItem == null) return;

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            string code = _parentForm.GetCurStandardCombo();
            string type = CAttrAdapter.GetSmatName((int)cmbMatlType.GetCurSelKey());
            string item = cmbSteelGrade.SelectedItem.ToString();


            if (item == TM._LS("IDS_SWX_COMM_USER"))
            {
                _parentForm.CurSproData.Matl.Prop2.strDBName = item;
                return;
            }

            dbAdapter.attrAdapter.GetMatlDBData(code, type, item, _parentForm.CurSproData.Matl.Prop2, 0, 0);
        }

        /// <summary>
        /// 말뚝타입 관련 상태를 업데이트 한다
        /// </summary>
        private void UpdateFPileState()
        {
            // Only meaningful in the pile module; elsewhere the pile controls stay hidden and
            // nothing changes.
            if (!_IsFdnModule) return;          //파운데이션 모듈이 아니면 리턴

            D_SPRO_TYPE type = (D_SPRO_TYPE)(int)_parentForm.GetSproType();

            // A casing shows dCorrSAP and swaps in the casing group; a master casing shows the
            // pile group but disables it and the corrosion input.
            if(type == D_SPRO_TYPE.CASING)
            {
                EnableControls(_ctrlCorrosion, true);
                utxtCorrosion.SetValue(_parentForm.CurSproData.FPile.dCorrSAP);
                grpCasing.Show();
                grpFPile.Hide();
                return;
            }
            else if (type == D_SPRO_TYPE.MASTER_CASING)
            {
                EnableControls(_ctrlCorrosion, false);
                grpCasing.Hide();
                grpFPile.Show();
                grpFPile.Enabled = false;
                return;
            }
            // All other types show dCorrosion and the enabled pile group.
            utxtCorrosion.SetValue(_parentForm.CurSproData.FPile.dCorrosion);

            grpCasing.Hide();
            grpFPile.Show();
            grpFPile.Enabled = true;

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            List<int> installation = new List<int>();
            // The installation list is rebuilt for the selected shape and the first method is
            // selected; UpdateInstallData, which the message chains call next, writes that choice
            // into the record.
            dbAdapter.attrAdapter.GetFPileInstallListByShape((int)cmbShape.GetCurSelKey(), installation);

            cmbInstallType.ResetItem();
            foreach (int install in installation)
                cmbInstallType.AddItem((uint)install, CAttrAdapter.GetFPileInstallName(install));
            cmbInstallType.SelectedIndex = 0;

            D_SHAPE shape = (D_SHAPE)(int)cmbShape.GetCurSelKey();

            // Installation and tip bearing inputs are enabled as a baseline before the switch
            // narrows them by type.
            grpFPile.Enabled = true;
            EnableControls(_ctrlPileInstall, true);
            EnableControls(_ctrlTipClose, true);
            switch(type)
            {
                case D_SPRO_TYPE.PHC_PILE:
                    EnableControls(_ctrlCorrosion, true);

                    EnableControls(_ctrlPileInstall, true);
                    break;
                case D_SPRO_TYPE.TRAFFIC_SECTION:
                    EnableControls(_ctrlCorrosion, false);

                    EnableControls(_ctrlPileInstall, true);
                    // A traffic section that is not a PHC pile shape is forced to a closed tip,
                    // the same rule as in InitFPileData.
                    if (shape != D_SHAPE.PHC_PILE)
                    {
                        _parentForm.CurSproData.FPile.nTipClose = 1;
                        rdoTip.Enabled = false;
                        rdoTipClose.Checked = true;
                    }
                    // When a traffic section has a single installation method, the record is set
                    // to BORING, and the tip type is editable only for bored installation.
                    if (installation.Count == 1)
                        _parentForm.CurSproData.FPile.nInstallationType = (uint)D_FPILE_INSTALL.BORING;

                    EnableControls(_ctrlTipType, _parentForm.CurSproData.FPile.nInstallationType == (uint)D_FPILE_INSTALL.BORING);
                    break;
                case D_SPRO_TYPE.DIAPHRAGM_WALL:
                    EnableControls(_ctrlCorrosion, false);
                    grpFPile.Enabled = false;
                    break;
                case D_SPRO_TYPE.STEEL_PIPE:
                    EnableControls(_ctrlCorrosion, false);
                    EnableControls(_ctrlPileInstall, true);
                    // A steel pipe keeps installation editable but locks the tip bearing choice.
                    EnableControls(_ctrlTipClose, false);
                    break;
                case D_SPRO_TYPE.CASING:
                    break;
            }

            // For any code other than CN_KOREA the whole pile group is disabled here, whatever the
            // type branch set.
            if (_nation != EN_NATION_CODE.CN_KOREA)             //대한민국 코드가 아니면
            {
                grpFPile.Enabled = false;
            }
        }

        /// <summary>
        /// 말뚝선단처리방식 상태를 업데이트 한다.
        /// </summary>
        private void UpdateTipState()
        {
            // Nothing changes while the installation combo or the pile group is disabled, so
            // forced states from UpdateFPileState stay in place.
            if (!cmbInstallType.Enabled) return;
            if (!grpFPile.Enabled) return;
            // Driven piles lock the tip type and bored piles unlock it; other installation values
            // leave it as it was.
            if (_parentForm.CurSproData.FPile.nInstallationType == (uint)D_FPILE_INSTALL.DRIVING)
            {
                EnableControls(_ctrlTipType, false);
            }
            else if (_parentForm.CurSproData.FPile.nInstallationType == (uint)D_FPILE_INSTALL.BORING)
            {
                EnableControls(_ctrlTipType, true);
            }
        }

        /// <summary>
        /// 시공타입 데이터를 업데이트 한다.
        /// </summary>
        private void UpdateInstallData()
        {
            _parentForm.CurSproData.FPile.nInstallationType = cmbInstallType.GetCurSelKey();
        }

        /// <summary>
        /// 말뚝선단타입 데이터를 업데이트 한다.
        /// </summary>
        private void UpdateTipData()
        {
            // The tip type key is stored before the radio checks, so it is kept even when the tip
            // bearing choice is locked.
            _parentForm.CurSproData.FPile.nTipType = cmbTipType.GetCurSelKey();

            if (!rdoTip.Enabled && !rdoTipClose.Enabled) return;

            // A tip type key of 1 selects the open tip unless the open option is disabled, in
            // which case the stored value stays; any other key selects the closed tip.
            if (1 == (int)_parentForm.CurSproData.FPile.nTipType)
            {
                if (!rdoTip.Enabled) return;
                _parentForm.CurSproData.FPile.nTipClose = 0;
                rdoTip.Checked = true;
                rdoTipClose.Checked = false;
            }
            else
            {
                _parentForm.CurSproData.FPile.nTipClose = 1;
                rdoTip.Checked = false;
                rdoTipClose.Checked = true;
            }
        }

        /// <summary>
        /// 부식치 데이터를 업데이트한다.
        /// </summary>
        private void UpdateCorrosionData()
        {
            // A casing stores the value in dCorrSAP and every other type in dCorrosion, the same
            // fields InitFPileData and UpdateFPileState display for those types.
            double dData = utxtCorrosion.GetValue();
            
            D_SPRO_TYPE type = (D_SPRO_TYPE)(int)_parentForm.GetSproType();

            if(type == D_SPRO_TYPE.CASING)
            {
                _parentForm.CurSproData.FPile.dCorrSAP = dData;
                return;
            }
            _parentForm.CurSproData.FPile.dCorrosion = dData;
        }

        /// <summary>
        /// 지지단면시 순단면 데이터를 업데이트 한다.
        /// </summary>
        private void UpdateTipCloseData()
        {
            // 1 means the closed option is checked and 0 the open one, the encoding InitFPileData
            // reads back.
            _parentForm.CurSproData.FPile.nTipClose = rdoTipClose.Checked ? 1 : 0;
        }

        /// <summary>
        /// Casing 데이터를 업데이트한다.
        /// </summary>
        private void UpdateCasingData()
        {
            // All three casing values are reread whichever box changed, so the record always
            // matches the three boxes together.
            _parentForm.CurSproData.FPile.dCasingD3 = utxtD3.GetValue();
            _parentForm.CurSproData.FPile.dCasingTw = utxtTw.GetValue();
            _parentForm.CurSproData.FPile.dCasingElast = utxtElast.GetValue();
        }

        /// <summary>
        /// Tapered 변경시 UI를 업데이트한다.
        /// </summary>
        private void UpdateUIByTapered()
        {
            // Stores the checkbox state, then enables Size2 only when it is out of step with the
            // enabled-and-checked state.
            _parentForm.CurSproData.Sect.bTapered = chkTapered.Checked;

            if (cmbSize2.Enabled != (chkTapered.Enabled && chkTapered.Checked))
                EnableControls(_ctrlSize2, chkTapered.Checked);

            // The Size1 caption changes only when it is exactly the bare or the "-1" form, so the
            // bare caption gains "-1" when tapering starts and loses it when tapering stops.
            if (chkTapered.Enabled && chkTapered.Checked)
            {
                if (lblSize1.Text == TM._LS("IDS_SWX_COMM_SECTION"))
                    lblSize1.Text = TM._LS("IDS_SWX_COMM_SECTION") + "-1";
            }
            else
            {
                if (lblSize1.Text == TM._LS("IDS_SWX_COMM_SECTION") + "-1")
                    lblSize1.Text = TM._LS("IDS_SWX_COMM_SECTION");
            }
        }
        #endregion

        #region IStructuralMessage Members

        /// <summary>
        /// Routes a message by the type of its sender: the parent form, this page, the stiffness
        /// page or the material page; each branch runs an update chain under a busy flag and then
        /// notifies the parent where the chain ends with a notification.
        /// </summary>
        public void UpDateStructuralUIAdapter(object sender, StructuralMessage structuralMessage)
        {
            if (sender is StructuralPropertyForm)
            {
                switch (structuralMessage)
                {
                    // A property type change runs the full chain: shape list first, because the
                    // material list and size lists depend on the shape, then the sizes and
                    // materials, then the database properties, then the pile state.
                    case StructuralMessage.SPROTYPE_CHANGED:
                        #region SproType에 의해 바뀐 경우
                        {
                            _IsSproTypeChanging = true;

                            UpdateShapeData();
                            UpdateSubShapeState();
                            UpdateTaperedState();
                            UpdateUIByTapered();
                            UpdateSize1Data();
                            UpdateSize2Data();
                            UpdateMaterialData();
                            UpdateConcreteData();
                            UpdateSteelData();

                            UpdateMatlProp1Data();
                            UpdateMatlProp2Data();
                            UpdateSectProp1Data();
                            UpdateSectProp2Data();

                            UpdateFPileState();
                            UpdateInstallData();
                            UpdateTipState();
                            UpdateTipData();

                            _IsSproTypeChanging = false;

                            // The parent is notified only after the flag is cleared, so its
                            // follow-up changes reach this page's handlers normally.
                            _parentForm.UpDateStructuralUIAdapter(this, structuralMessage);
                        }
                        #endregion
                        break;
                    // A standard change leaves the shape and material type as they are and
                    // rebuilds only the lists and properties that depend on the standard.
                    case StructuralMessage.STANDARD_CHANGED:
                        #region 표준에 의해 바뀐 경우
                        {
                            _IsStandareChanging = true;

                            UpdateUIByTapered();
                            UpdateSize1Data();
                            UpdateSize2Data();
                            UpdateConcreteData();
                            UpdateSteelData();

                            UpdateMatlProp1Data();
                            UpdateMatlProp2Data();
                            UpdateSectProp1Data();
                            UpdateSectProp2Data();

                            _IsStandareChanging = false;

                            _parentForm.UpDateStructuralUIAdapter(this, structuralMessage);
                        }
                        #endregion
                        break;
                    // List selection and reset rebuild every control from the stored record
                    // through InitCtrl.
                    case StructuralMessage.LIST_SELECTED:
                    case StructuralMessage.DATA_RESET:
                        {
                            _IsReLoading = true;

                            InitCtrl();

                            _parentForm.UpDateStructuralUIAdapter(this, structuralMessage);

                            _IsReLoading = false;
                        }
                        break;
                }
            }
            else if (sender is StructuralPropertyMembPage)
            {
                switch (structuralMessage)
                {
                    // These messages need no work on this page and fall through to the break.
                    case StructuralMessage.SIZE1_RADIO_CHANGED:
                    case StructuralMessage.SIZE2_RADIO_CHANGED:
                    case StructuralMessage.CONCRETE_RADIO_CHANGED:
                    case StructuralMessage.STEEL_RADIO_CHANGED:
                    case StructuralMessage.CONCRETE_ENABLED:
                    case StructuralMessage.STEEL_ENABLED:
                    case StructuralMessage.LIST_SELECTED:
                    case StructuralMessage.DATA_RESET:
                        break;
                    // The new shape key is stored first, because the picture, tapered rule, size
                    // lists and material list read the shape.
                    case StructuralMessage.SHAPE_CHAGNED:
                        #region Shape를 변경한 경우

                        _IsShapechanging = true;

                        _parentForm.CurSproData.Sect.nShape = cmbShape.GetCurSelKey();

                        UpdateShapeDesign();
                        UpdateSubShapeState();
                        UpdateTaperedState();
                        UpdateUIByTapered();
                        UpdateSize1Data();
                        UpdateSize2Data();
                        UpdateMaterialData();
                        UpdateConcreteData();
                        UpdateSteelData();

                        UpdateMatlProp1Data();
                        UpdateMatlProp2Data();
                        UpdateSectProp1Data();
                        UpdateSectProp2Data();

                        UpdateFPileState();
                        UpdateInstallData();
                        UpdateTipState();
                        UpdateTipData();

                        _IsShapechanging = false;

                        _parentForm.UpDateStructuralUIAdapter(this, structuralMessage);
                        #endregion
                        break;
                    // The section properties are fetched twice: once with the new sub-shape and
                    // the old size, then again after the Size1 list is rebuilt and its selection
                    // restored.
                    case StructuralMessage.SUBSHAPE_CHANGED:
                        #region 부형상이 변경된 경우

                        _IsSubShapechanging = true;

                        UpdateSubShapeData();
                        UpdateSectProp1Data();
                        
                        UpdateSubShapeDesign();
                        UpdateSize1Data();
                        UpdateSectProp1Data();
                        
                        _IsSubShapechanging = false;

                        _parentForm.UpDateStructuralUIAdapter(this, structuralMessage);
                        #endregion
                        break;
                    // The chosen size text is stored before the lists are rebuilt, so
                    // UpdateSize1Data restores that entry.
                    case StructuralMessage.SIZE1_CHANGED:
                        #region Size1이 변경된 경우

                        _IsSize1Changing = true;
                        _parentForm.CurSproData.Sect.Prop1.strDBName = cmbSize1.SelectedItem.ToString();

                        UpdateUIByTapered();
                        UpdateSize1Data();
                        UpdateSize2Data();

                        // If the database or module query fails the flag is cleared and the chain
                        // stops before the section lookup and the parent notification.
                        DBAdapter dBAdapter = DBAdapter.GetDocPoint();
                        if (!dBAdapter.isConnectDB())
                        {
                            _IsSize1Changing = false;
                            return;
                        }

                        uint moduleType = 0, projType = 0;
                        if (!dBAdapter.mainAdapter.GetCurProjModule(ref moduleType, ref projType))
                        {
                            _IsSize1Changing = false;
                            return;
                        }

                        // In the pile module the concrete list and Prop1 material are refreshed
                        // too, because the Prop1 material lookup can use the Size1 text and index.
                        if (moduleType == (uint)D_PGM_MODULE_TYPE._PILE)
                        {
                            UpdateConcreteData();
                            UpdateMatlProp1Data();
                        }

                        UpdateSectProp1Data();
                        UpdateSectProp2Data();

                        _IsSize1Changing = false;

                        _parentForm.UpDateStructuralUIAdapter(this, structuralMessage);                        
                        #endregion
                        break;
                    case StructuralMessage.SIZE2_CHANGED:
                        #region Size2가 변경된 경우

                        // A Size2 change runs the same refresh as Size1, without the module check
                        // and without the material refresh.
                        _IsSize2Changing = true;
                        _parentForm.CurSproData.Sect.Prop1.strDBName = cmbSize2.SelectedItem.ToString();

                        UpdateUIByTapered();
                        UpdateSize1Data();
                        UpdateSize2Data();

                        UpdateSectProp1Data();
                        UpdateSectProp2Data();

                        _IsSize2Changing = false;

                        _parentForm.UpDateStructuralUIAdapter(this, structuralMessage);
                        #endregion
                        break;
                    // Only the Size2 enabling and the Size1 caption depend on the tapered flag, so
                    // that is the whole chain.
                    case StructuralMessage.TAPERED_CHANGED:
                        #region Tapered가 변경된 경우

                        _IsTaperedChanging = true;

                        UpdateUIByTapered();

                        _IsTaperedChanging = false;

                        _parentForm.UpDateStructuralUIAdapter(this, structuralMessage);
                        #endregion
                        break;
                    // A material change refreshes the material type and both grade lists and
                    // properties; for CONCRETE1 the section data is fetched again because the
                    // section lookup also receives Matl.
                    case StructuralMessage.MATERIAL_CHANGED:
                        #region 재료가 변경된 경우

                        _IsMaterialChanging = true;

                        UpdateMaterialData();
                        UpdateConcreteData();
                        UpdateSteelData();

                        UpdateMatlProp1Data();
                        UpdateMatlProp2Data();

                        if (_parentForm.CurSproData.Matl.nMatlType == (uint)D_SMAT.CONCRETE1)
                        {
                            UpdateSectProp1Data();
                            UpdateSectProp2Data();

                            _IsSize1Changing = false;
                            _IsSize2Changing = false;
                        }

                        _IsMaterialChanging = false;

                        _parentForm.UpDateStructuralUIAdapter(this, structuralMessage);
                        #endregion
                        break;
                    // A concrete grade change reloads only the concrete list and Prop1 material,
                    // plus the section data for CONCRETE1.
                    case StructuralMessage.CONCRETE_CHANGED:
                        #region 콘크리트에 대한 정보가 변경된 경우

                        _IsConcreteChanging = true;

                        UpdateConcreteData();
                        UpdateMatlProp1Data();

                        if (_parentForm.CurSproData.Matl.nMatlType == (uint)D_SMAT.CONCRETE1)
                        {
                            UpdateSectProp1Data();
                            UpdateSectProp2Data();

                            _IsSize1Changing = false;
                            _IsSize2Changing = false;
                        }

                        _IsConcreteChanging = false;

                        _parentForm.UpDateStructuralUIAdapter(this, structuralMessage);
                        #endregion
                        break;
                    // A steel grade change mirrors the concrete chain with the steel list and
                    // Prop2 material.
                    case StructuralMessage.STEEL_CHANGED:
                        #region 강재에 대한 정보가 변경된 경우

                        _IsSteelChanging = true;

                        UpdateSteelData();
                        UpdateMatlProp2Data();

                        if (_parentForm.CurSproData.Matl.nMatlType == (uint)D_SMAT.CONCRETE1)
                        {
                            UpdateSectProp1Data();
                            UpdateSectProp2Data();

                            _IsSize1Changing = false;
                            _IsSize2Changing = false;
                        }

                        _IsSteelChanging = false;

                        _parentForm.UpDateStructuralUIAdapter(this, structuralMessage);
                        #endregion
                        break;
                    // The pile messages below only update CurSproData and control state; they set
                    // no busy flag and do not notify the parent.
                    case StructuralMessage.INSTALL_CHANGED:
                        #region 시공법에 대한 정보가 변경된 경우

                        UpdateInstallData();
                        UpdateTipState();
                        UpdateTipData();

                        #endregion
                        break;
                    case StructuralMessage.TIP_CHANGED:
                        #region 선단처리방식에 대한 정보가 변경된 경우

                        UpdateTipData();

                        #endregion
                        break;
                    case StructuralMessage.CORROSION_CHANGED:
                        #region 부식치에 대한 정보가 변경된 경우

                        UpdateCorrosionData();

                        #endregion
                        break;
                    case StructuralMessage.TIPCLOSE_CHANGED:
                        #region 지지단면시 순단면에 대한 정보가 변경된 경우

                        UpdateTipCloseData();

                        #endregion
                        break;
                    case StructuralMessage.CASING_CHANGED:
                        #region Casing에 대한 정보가 변경된 경우

                        UpdateCasingData();

                        #endregion
                        break;
                }
            }
            else if (sender is StructuralPropertyStifPage)
            {
            }            
            else if (sender is StructuralPropertyMatlPage)
            {
                // A change made on the material page refetches section data only for CONCRETE1,
                // since only then does the section lookup depend on the material.
                switch (structuralMessage)
                {
                    case StructuralMessage.MATERIAL_CHANGED:
                        #region 재료가 변경된 경우

                        if (_parentForm.CurSproData.Matl.nMatlType == (uint)D_SMAT.CONCRETE1)
                        {
                            UpdateSectProp1Data();
                            UpdateSectProp2Data();

                            _IsSize1Changing = false;
                            _IsSize2Changing = false;
                        }

                        #endregion
                        break;
                }
            }
        }
        #endregion

        #region Event Handler Function

        /// <summary>
        /// 폼 로드 이벤트 핸들러
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            // The nation code is read before InitCtrl because InitSize1Data and InitFPileData
            // branch on it; _IsInit keeps handlers quiet while the controls are filled.
            _IsInit = true;

            _nation = DBAdapter.GetNationCode();
            InitCtrl();
            
            _IsInit = false;
        }

        /// <summary>
        /// Shape 콤보박스 선택 변경 이벤트 핸들러
        /// </summary>
        private void cmbShapeSelChanged(object sender, EventArgs e)
        {
            // Each handler below follows the same pattern: ignore the event during a busy state,
            // otherwise dispatch the matching message to UpDateStructuralUIAdapter with this page
            // as sender.
            if (IsStateChanging()) return;

            UpDateStructuralUIAdapter(this, StructuralMessage.SHAPE_CHAGNED);
        }      

        /// <summary>
        /// 경사단면 체크 변경 이벤트 핸들러
        /// </summary>
        private void chkTaperedChecked(object sender, EventArgs e)
        {
            if (IsStateChanging()) return;

            UpDateStructuralUIAdapter(this, StructuralMessage.TAPERED_CHANGED);
        }

        /// <summary>
        /// SubShpe 콤보박스 선택 변경 이벤트 핸들러
        /// </summary>
        private void cmbSubShapeSelChanged(object sender, EventArgs e)
        {
            if (IsStateChanging()) return;

            UpDateStructuralUIAdapter(this, StructuralMessage.SUBSHAPE_CHANGED);
        }

        /// <summary>
        /// Size-1 콤보박스 선택 변경 이벤트 핸들러
        /// </summary>
        private void cmbSize1SelChanged(object sender, EventArgs e)
        {
            if (IsStateChanging()) return;

            UpDateStructuralUIAdapter(this, StructuralMessage.SIZE1_CHANGED);
        }

        /// <summary>
        /// Size-2 콤보박스 선택 변경 이벤트 핸들러
        /// </summary>
        private void cmbSize2SelChanged(object sender, EventArgs e)
        {
            if (IsStateChanging()) return;

            UpDateStructuralUIAdapter(this, StructuralMessage.SIZE2_CHANGED);
        }

        /// <summary>
        /// 재질종류 콤보박스 선택 변경 이벤트 핸들러
        /// </summary>
        private void cmbMatlTypeSelChanged(object sender, EventArgs e)
        {
            if (IsStateChanging()) return;

            UpDateStructuralUIAdapter(this, StructuralMessage.MATERIAL_CHANGED);
        }

        /// <summary>
        /// 콘크리트등급 콤보박스 선택 변경 이벤트 핸들러
        /// </summary>
        private void cmbConcGradeSelChanged(object sender, EventArgs e)
        {
            if (IsStateChanging()) return;

            UpDateStructuralUIAdapter(this, StructuralMessage.CONCRETE_CHANGED);
        }

        /// <summary>
        /// 강재등급 콤보박스 선택 변경 이벤트 핸들러
        /// </summary>
        private void cmbSteelGradeSelChanged(object sender, EventArgs e)
        {
            if (IsStateChanging()) return;

            UpDateStructuralUIAdapter(this, StructuralMessage.STEEL_CHANGED);
        }

        /// <summary>
        /// 시공법콤보박스 이벤트 핸들러
        /// </summary>
        private void cmbInstallType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsStateChanging()) return;

            UpDateStructuralUIAdapter(this, StructuralMessage.INSTALL_CHANGED);
        }

        /// <summary>
        /// 선단처리방식 콤보박스 이벤트 핸들러
        /// </summary>
        private void cmbTipType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsStateChanging()) return;

            UpDateStructuralUIAdapter(this, StructuralMessage.TIP_CHANGED);
        }

        /// <summary>
        /// 부식치 텍스트박스 값 변경 이벤트 핸들러
        /// </summary>
        private void utxtCorrosion_TextChanged(object sender, EventArgs e)
        {
            if (IsStateChanging()) return;

            UpDateStructuralUIAdapter(this, StructuralMessage.CORROSION_CHANGED);
        }

        /// <summary>
        /// Casing 텍스트 박스 값 변경 이벤트 핸들러
        /// </summary>
        private void utxtCasing_TextChanged(object sender, EventArgs e)
        {
            if (IsStateChanging()) return;

            UpDateStructuralUIAdapter(this, StructuralMessage.CASING_CHANGED);
        }

        /// <summary>
        /// 선단 지지단면 버튼 이벤트 핸들러
        /// </summary>
        private void rdoTipClose_Click(object sender, EventArgs e)
        {
            if (IsStateChanging()) return;

            UpDateStructuralUIAdapter(this, StructuralMessage.TIPCLOSE_CHANGED);
        }

        /// <summary>
        /// Tapered Enable 정보 변경 이벤트 핸들러
        /// </summary>
        private void chkTaperedEnableChanged(object sender, EventArgs e)
        {
            IsStateChanging();
        }

        /// <summary>
        /// Size-1 Enable 정보 변경 이벤트 핸들러
        /// </summary>
        private void cmbSize1EnableChanged(object sender, EventArgs e)
        {
            IsStateChanging();
        }

        /// <summary>
        /// Size-2 Enable 정보 변경 이벤트 핸들러
        /// </summary>
        private void cmbSize2EnableChanged(object sender, EventArgs e)
        {
            IsStateChanging();
        }

        /// <summary>
        /// 콘크리트등급 Enable 정보 변경 이벤트 핸들러
        /// </summary>
        private void cmbConcGradeEnabledChanged(object sender, EventArgs e)
        {
            IsStateChanging();
        }

        /// <summary>
        /// 강재등급 Enable 정보 변경 이벤트 핸들러
        /// </summary>
        private void cmbSteelGradeEnabledChanged(object sender, EventArgs e)
        {
            IsStateChanging();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Owns the MLib combos and unit controls created with it in InitializeComponent, so
        /// disposing it releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: grpCasing and grpFPile sit at almost the same position below
        /// grpMaterial, so the code shows one and hides the other; the install, tip, radio and
        /// casing inputs get their handlers in InitHandler, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpMaterial = new System.Windows.Forms.GroupBox();
            this.lblSteelGrade = new System.Windows.Forms.Label();
            this.cmbSteelGrade = new System.Windows.Forms.ComboBox();
            this.cmbConcGrade = new System.Windows.Forms.ComboBox();
            this.lblConcGrade = new System.Windows.Forms.Label();
            this.lblMatlType = new System.Windows.Forms.Label();
            this.cmbMatlType = new MLib.MComboBoxStrNData(this.components);
            this.grpSection = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picShape = new System.Windows.Forms.PictureBox();
            this.lblCorrosion = new System.Windows.Forms.Label();
            this.lblSubShape = new System.Windows.Forms.Label();
            this.cmbSubShape = new MLib.MComboBoxStrNData(this.components);
            this.chkTapered = new System.Windows.Forms.CheckBox();
            this.lblSize2 = new System.Windows.Forms.Label();
            this.lblSize1 = new System.Windows.Forms.Label();
            this.lblShape = new System.Windows.Forms.Label();
            this.cmbSize1 = new System.Windows.Forms.ComboBox();
            this.cmbShape = new MLib.MComboBoxStrNData(this.components);
            this.cmbSize2 = new System.Windows.Forms.ComboBox();
            this.grpFPile = new System.Windows.Forms.GroupBox();
            this.rdoTipClose = new System.Windows.Forms.RadioButton();
            this.rdoTip = new System.Windows.Forms.RadioButton();
            this.lblTipClose = new System.Windows.Forms.Label();
            this.cmbTipType = new MLib.MComboBoxStrNData(this.components);
            this.cmbInstallType = new MLib.MComboBoxStrNData(this.components);
            this.lblTipType = new System.Windows.Forms.Label();
            this.lblInstallType = new System.Windows.Forms.Label();
            this.grpCasing = new System.Windows.Forms.GroupBox();
            this.untElast = new GTS2D_adp.UnitLable(this.components);
            this.utxtElast = new GTS2D_adp.UnitText(this.components);
            this.lblElast = new System.Windows.Forms.Label();
            this.untTw = new GTS2D_adp.UnitLable(this.components);
            this.untD3 = new GTS2D_adp.UnitLable(this.components);
            this.utxtTw = new GTS2D_adp.UnitText(this.components);
            this.utxtD3 = new GTS2D_adp.UnitText(this.components);
            this.lblTw = new System.Windows.Forms.Label();
            this.lblD3 = new System.Windows.Forms.Label();
            this.grpMaterial.SuspendLayout();
            this.grpSection.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShape)).BeginInit();
            this.grpFPile.SuspendLayout();
            this.grpCasing.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMaterial
            // 
            this.grpMaterial.Controls.Add(this.lblSteelGrade);
            this.grpMaterial.Controls.Add(this.cmbSteelGrade);
            this.grpMaterial.Controls.Add(this.cmbConcGrade);
            this.grpMaterial.Controls.Add(this.lblConcGrade);
            this.grpMaterial.Controls.Add(this.lblMatlType);
            this.grpMaterial.Controls.Add(this.cmbMatlType);
            this.grpMaterial.Location = new System.Drawing.Point(1, 282);
            this.grpMaterial.Name = "grpMaterial";
            this.grpMaterial.Size = new System.Drawing.Size(348, 102);
            this.grpMaterial.TabIndex = 1;
            this.grpMaterial.TabStop = false;
            this.grpMaterial.Text = "재질";
            // 
            // lblSteelGrade
            // 
            this.lblSteelGrade.AutoSize = true;
            this.lblSteelGrade.Location = new System.Drawing.Point(24, 74);
            this.lblSteelGrade.Name = "lblSteelGrade";
            this.lblSteelGrade.Size = new System.Drawing.Size(53, 12);
            this.lblSteelGrade.TabIndex = 4;
            this.lblSteelGrade.Text = "강재등급";
            // 
            // cmbSteelGrade
            // 
            this.cmbSteelGrade.DropDownHeight = 400;
            this.cmbSteelGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSteelGrade.FormattingEnabled = true;
            this.cmbSteelGrade.IntegralHeight = false;
            this.cmbSteelGrade.Location = new System.Drawing.Point(191, 71);
            this.cmbSteelGrade.Name = "cmbSteelGrade";
            this.cmbSteelGrade.Size = new System.Drawing.Size(115, 20);
            this.cmbSteelGrade.TabIndex = 5;
            this.cmbSteelGrade.EnabledChanged += new System.EventHandler(this.cmbSteelGradeEnabledChanged);
            this.cmbSteelGrade.SelectedIndexChanged += new System.EventHandler(this.cmbSteelGradeSelChanged);
            // 
            // cmbConcGrade
            // 
            this.cmbConcGrade.DropDownHeight = 400;
            this.cmbConcGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConcGrade.FormattingEnabled = true;
            this.cmbConcGrade.IntegralHeight = false;
            this.cmbConcGrade.Location = new System.Drawing.Point(191, 45);
            this.cmbConcGrade.Name = "cmbConcGrade";
            this.cmbConcGrade.Size = new System.Drawing.Size(115, 20);
            this.cmbConcGrade.TabIndex = 3;
            this.cmbConcGrade.EnabledChanged += new System.EventHandler(this.cmbConcGradeEnabledChanged);
            this.cmbConcGrade.SelectedIndexChanged += new System.EventHandler(this.cmbConcGradeSelChanged);
            // 
            // lblConcGrade
            // 
            this.lblConcGrade.AutoSize = true;
            this.lblConcGrade.Location = new System.Drawing.Point(23, 48);
            this.lblConcGrade.Name = "lblConcGrade";
            this.lblConcGrade.Size = new System.Drawing.Size(77, 12);
            this.lblConcGrade.TabIndex = 2;
            this.lblConcGrade.Text = "콘크리트등급";
            // 
            // lblMatlType
            // 
            this.lblMatlType.AutoSize = true;
            this.lblMatlType.Location = new System.Drawing.Point(23, 22);
            this.lblMatlType.Name = "lblMatlType";
            this.lblMatlType.Size = new System.Drawing.Size(53, 12);
            this.lblMatlType.TabIndex = 0;
            this.lblMatlType.Text = "재질종류";
            // 
            // cmbMatlType
            // 
            this.cmbMatlType.DisplayMember = "strValue";
            this.cmbMatlType.DropDownHeight = 200;
            this.cmbMatlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMatlType.FormattingEnabled = true;
            this.cmbMatlType.IntegralHeight = false;
            this.cmbMatlType.IsMeasuring = true;
            this.cmbMatlType.Location = new System.Drawing.Point(191, 19);
            this.cmbMatlType.Name = "cmbMatlType";
            this.cmbMatlType.Size = new System.Drawing.Size(115, 20);
            this.cmbMatlType.TabIndex = 1;
            this.cmbMatlType.ValueMember = "Key";
            this.cmbMatlType.SelectedIndexChanged += new System.EventHandler(this.cmbMatlTypeSelChanged);
            // 
            // grpSection
            // 
            this.grpSection.Controls.Add(this.panel1);
            this.grpSection.Controls.Add(this.lblCorrosion);
            this.grpSection.Controls.Add(this.lblSubShape);
            this.grpSection.Controls.Add(this.cmbSubShape);
            this.grpSection.Controls.Add(this.chkTapered);
            this.grpSection.Controls.Add(this.lblSize2);
            this.grpSection.Controls.Add(this.lblSize1);
            this.grpSection.Controls.Add(this.lblShape);
            this.grpSection.Controls.Add(this.cmbSize1);
            this.grpSection.Controls.Add(this.cmbShape);
            this.grpSection.Controls.Add(this.cmbSize2);
            this.grpSection.Location = new System.Drawing.Point(1, 4);
            this.grpSection.Name = "grpSection";
            this.grpSection.Size = new System.Drawing.Size(348, 271);
            this.grpSection.TabIndex = 0;
            this.grpSection.TabStop = false;
            this.grpSection.Text = "단면";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picShape);
            this.panel1.Location = new System.Drawing.Point(39, 69);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(267, 139);
            this.panel1.TabIndex = 5;
            // 
            // picShape
            // 
            this.picShape.BackColor = System.Drawing.SystemColors.Control;
            this.picShape.Dock = System.Windows.Forms.DockStyle.Top;
            this.picShape.Image = Resources.PF;
            this.picShape.Location = new System.Drawing.Point(0, 0);
            this.picShape.Name = "picShape";
            this.picShape.Size = new System.Drawing.Size(267, 139);
            this.picShape.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picShape.TabIndex = 7;
            this.picShape.TabStop = false;
            // 
            // lblCorrosion
            // 
            this.lblCorrosion.AutoSize = true;
            this.lblCorrosion.Enabled = false;
            this.lblCorrosion.Location = new System.Drawing.Point(23, 245);
            this.lblCorrosion.Name = "lblCorrosion";
            this.lblCorrosion.Size = new System.Drawing.Size(41, 12);
            this.lblCorrosion.TabIndex = 8;
            this.lblCorrosion.Text = "부식치";
            // 
            // lblSubShape
            // 
            this.lblSubShape.AutoSize = true;
            this.lblSubShape.Location = new System.Drawing.Point(23, 48);
            this.lblSubShape.Name = "lblSubShape";
            this.lblSubShape.Size = new System.Drawing.Size(41, 12);
            this.lblSubShape.TabIndex = 3;
            this.lblSubShape.Text = "부형상";
            // 
            // cmbSubShape
            // 
            this.cmbSubShape.DisplayMember = "strValue";
            this.cmbSubShape.DropDownHeight = 200;
            this.cmbSubShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubShape.FormattingEnabled = true;
            this.cmbSubShape.IntegralHeight = false;
            this.cmbSubShape.IsMeasuring = true;
            this.cmbSubShape.Location = new System.Drawing.Point(130, 43);
            this.cmbSubShape.Name = "cmbSubShape";
            this.cmbSubShape.Size = new System.Drawing.Size(176, 20);
            this.cmbSubShape.TabIndex = 4;
            this.cmbSubShape.ValueMember = "Key";
            this.cmbSubShape.SelectedIndexChanged += new System.EventHandler(this.cmbSubShapeSelChanged);
            // 
            // chkTapered
            // 
            this.chkTapered.AutoSize = true;
            this.chkTapered.Location = new System.Drawing.Point(230, 20);
            this.chkTapered.Name = "chkTapered";
            this.chkTapered.Size = new System.Drawing.Size(72, 16);
            this.chkTapered.TabIndex = 2;
            this.chkTapered.Text = "경사단면";
            this.chkTapered.UseVisualStyleBackColor = true;
            this.chkTapered.CheckedChanged += new System.EventHandler(this.chkTaperedChecked);
            this.chkTapered.EnabledChanged += new System.EventHandler(this.chkTaperedEnableChanged);
            // 
            // lblSize2
            // 
            this.lblSize2.AutoSize = true;
            this.lblSize2.Location = new System.Drawing.Point(23, 246);
            this.lblSize2.Name = "lblSize2";
            this.lblSize2.Size = new System.Drawing.Size(41, 12);
            this.lblSize2.TabIndex = 7;
            this.lblSize2.Text = "단면-2";
            // 
            // lblSize1
            // 
            this.lblSize1.AutoSize = true;
            this.lblSize1.Location = new System.Drawing.Point(23, 219);
            this.lblSize1.Name = "lblSize1";
            this.lblSize1.Size = new System.Drawing.Size(41, 12);
            this.lblSize1.TabIndex = 6;
            this.lblSize1.Text = "단면-1";
            // 
            // lblShape
            // 
            this.lblShape.AutoSize = true;
            this.lblShape.Location = new System.Drawing.Point(23, 22);
            this.lblShape.Name = "lblShape";
            this.lblShape.Size = new System.Drawing.Size(29, 12);
            this.lblShape.TabIndex = 0;
            this.lblShape.Text = "형상";
            // 
            // cmbSize1
            // 
            this.cmbSize1.DropDownHeight = 400;
            this.cmbSize1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSize1.FormattingEnabled = true;
            this.cmbSize1.IntegralHeight = false;
            this.cmbSize1.Location = new System.Drawing.Point(130, 214);
            this.cmbSize1.Name = "cmbSize1";
            this.cmbSize1.Size = new System.Drawing.Size(176, 20);
            this.cmbSize1.TabIndex = 7;
            this.cmbSize1.EnabledChanged += new System.EventHandler(this.cmbSize1EnableChanged);
            this.cmbSize1.SelectedIndexChanged += new System.EventHandler(this.cmbSize1SelChanged);
            // 
            // cmbShape
            // 
            this.cmbShape.DisplayMember = "strValue";
            this.cmbShape.DropDownHeight = 200;
            this.cmbShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShape.FormattingEnabled = true;
            this.cmbShape.IntegralHeight = false;
            this.cmbShape.IsMeasuring = true;
            this.cmbShape.Location = new System.Drawing.Point(130, 18);
            this.cmbShape.Name = "cmbShape";
            this.cmbShape.Size = new System.Drawing.Size(91, 20);
            this.cmbShape.TabIndex = 1;
            this.cmbShape.ValueMember = "Key";
            this.cmbShape.SelectedIndexChanged += new System.EventHandler(this.cmbShapeSelChanged);
            // 
            // cmbSize2
            // 
            this.cmbSize2.DropDownHeight = 400;
            this.cmbSize2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSize2.FormattingEnabled = true;
            this.cmbSize2.IntegralHeight = false;
            this.cmbSize2.Location = new System.Drawing.Point(130, 240);
            this.cmbSize2.Name = "cmbSize2";
            this.cmbSize2.Size = new System.Drawing.Size(176, 20);
            this.cmbSize2.TabIndex = 9;
            this.cmbSize2.EnabledChanged += new System.EventHandler(this.cmbSize2EnableChanged);
            this.cmbSize2.SelectedIndexChanged += new System.EventHandler(this.cmbSize2SelChanged);
            // 
            // grpFPile
            // 
            this.grpFPile.Controls.Add(this.rdoTipClose);
            this.grpFPile.Controls.Add(this.rdoTip);
            this.grpFPile.Controls.Add(this.lblTipClose);
            this.grpFPile.Controls.Add(this.cmbTipType);
            this.grpFPile.Controls.Add(this.cmbInstallType);
            this.grpFPile.Controls.Add(this.lblTipType);
            this.grpFPile.Controls.Add(this.lblInstallType);
            this.grpFPile.Location = new System.Drawing.Point(1, 392);
            this.grpFPile.Name = "grpFPile";
            this.grpFPile.Size = new System.Drawing.Size(348, 98);
            this.grpFPile.TabIndex = 2;
            this.grpFPile.TabStop = false;
            this.grpFPile.Text = "말뚝시공법";
            // 
            // rdoTipClose
            // 
            this.rdoTipClose.AutoSize = true;
            this.rdoTipClose.Location = new System.Drawing.Point(247, 71);
            this.rdoTipClose.Name = "rdoTipClose";
            this.rdoTipClose.Size = new System.Drawing.Size(59, 16);
            this.rdoTipClose.TabIndex = 6;
            this.rdoTipClose.TabStop = true;
            this.rdoTipClose.Text = "폐단면";
            this.rdoTipClose.UseVisualStyleBackColor = true;
            // 
            // rdoTip
            // 
            this.rdoTip.AutoSize = true;
            this.rdoTip.Location = new System.Drawing.Point(161, 71);
            this.rdoTip.Name = "rdoTip";
            this.rdoTip.Size = new System.Drawing.Size(59, 16);
            this.rdoTip.TabIndex = 5;
            this.rdoTip.TabStop = true;
            this.rdoTip.Text = "순단면";
            this.rdoTip.UseVisualStyleBackColor = true;
            // 
            // lblTipClose
            // 
            this.lblTipClose.AutoSize = true;
            this.lblTipClose.Location = new System.Drawing.Point(23, 72);
            this.lblTipClose.Name = "lblTipClose";
            this.lblTipClose.Size = new System.Drawing.Size(81, 12);
            this.lblTipClose.TabIndex = 4;
            this.lblTipClose.Text = "선단 지지면적";
            // 
            // cmbTipType
            // 
            this.cmbTipType.DisplayMember = "strValue";
            this.cmbTipType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipType.FormattingEnabled = true;
            this.cmbTipType.IsMeasuring = true;
            this.cmbTipType.Location = new System.Drawing.Point(191, 43);
            this.cmbTipType.Name = "cmbTipType";
            this.cmbTipType.Size = new System.Drawing.Size(115, 20);
            this.cmbTipType.TabIndex = 3;
            this.cmbTipType.ValueMember = "Key";
            // 
            // cmbInstallType
            // 
            this.cmbInstallType.DisplayMember = "strValue";
            this.cmbInstallType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstallType.FormattingEnabled = true;
            this.cmbInstallType.IsMeasuring = true;
            this.cmbInstallType.Location = new System.Drawing.Point(191, 17);
            this.cmbInstallType.Name = "cmbInstallType";
            this.cmbInstallType.Size = new System.Drawing.Size(115, 20);
            this.cmbInstallType.TabIndex = 1;
            this.cmbInstallType.ValueMember = "Key";
            // 
            // lblTipType
            // 
            this.lblTipType.AutoSize = true;
            this.lblTipType.Location = new System.Drawing.Point(23, 47);
            this.lblTipType.Name = "lblTipType";
            this.lblTipType.Size = new System.Drawing.Size(77, 12);
            this.lblTipType.TabIndex = 2;
            this.lblTipType.Text = "선단처리방식";
            // 
            // lblInstallType
            // 
            this.lblInstallType.AutoSize = true;
            this.lblInstallType.Location = new System.Drawing.Point(23, 22);
            this.lblInstallType.Name = "lblInstallType";
            this.lblInstallType.Size = new System.Drawing.Size(53, 12);
            this.lblInstallType.TabIndex = 0;
            this.lblInstallType.Text = "시공방법";
            // 
            // grpCasing
            // 
            this.grpCasing.Controls.Add(this.untElast);
            this.grpCasing.Controls.Add(this.utxtElast);
            this.grpCasing.Controls.Add(this.lblElast);
            this.grpCasing.Controls.Add(this.untTw);
            this.grpCasing.Controls.Add(this.untD3);
            this.grpCasing.Controls.Add(this.utxtTw);
            this.grpCasing.Controls.Add(this.utxtD3);
            this.grpCasing.Controls.Add(this.lblTw);
            this.grpCasing.Controls.Add(this.lblD3);
            this.grpCasing.Location = new System.Drawing.Point(1, 389);
            this.grpCasing.Name = "grpCasing";
            this.grpCasing.Size = new System.Drawing.Size(348, 98);
            this.grpCasing.TabIndex = 7;
            this.grpCasing.TabStop = false;
            this.grpCasing.Text = "Casing";
            // 
            // untElast
            // 
            this.untElast.AutoSize = true;
            this.untElast.Location = new System.Drawing.Point(279, 75);
            this.untElast.Name = "untElast";
            this.untElast.Size = new System.Drawing.Size(53, 12);
            this.untElast.TabIndex = 7;
            this.untElast.Text = "tonf/mm";
            this.untElast.UnitType = 0;
            // 
            // utxtElast
            // 
            this.utxtElast.Location = new System.Drawing.Point(191, 70);
            this.utxtElast.Name = "utxtElast";
            this.utxtElast.Size = new System.Drawing.Size(82, 21);
            this.utxtElast.TabIndex = 6;
            this.utxtElast.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.utxtElast.TransValue = true;
            this.utxtElast.UnitType = 0;
            this.utxtElast.UnitValue = 0D;
            this.utxtElast.valueTypeDouble = true;
            // 
            // lblElast
            // 
            this.lblElast.AutoSize = true;
            this.lblElast.Location = new System.Drawing.Point(23, 73);
            this.lblElast.Name = "lblElast";
            this.lblElast.Size = new System.Drawing.Size(53, 12);
            this.lblElast.TabIndex = 5;
            this.lblElast.Text = "탄성계수";
            // 
            // untTw
            // 
            this.untTw.AutoSize = true;
            this.untTw.Location = new System.Drawing.Point(279, 49);
            this.untTw.Name = "untTw";
            this.untTw.Size = new System.Drawing.Size(53, 12);
            this.untTw.TabIndex = 4;
            this.untTw.Text = "tonf/mm";
            this.untTw.UnitType = 0;
            // 
            // untD3
            // 
            this.untD3.AutoSize = true;
            this.untD3.Location = new System.Drawing.Point(279, 23);
            this.untD3.Name = "untD3";
            this.untD3.Size = new System.Drawing.Size(53, 12);
            this.untD3.TabIndex = 4;
            this.untD3.Text = "tonf/mm";
            this.untD3.UnitType = 0;
            // 
            // utxtTw
            // 
            this.utxtTw.Location = new System.Drawing.Point(191, 44);
            this.utxtTw.Name = "utxtTw";
            this.utxtTw.Size = new System.Drawing.Size(82, 21);
            this.utxtTw.TabIndex = 3;
            this.utxtTw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.utxtTw.TransValue = true;
            this.utxtTw.UnitType = 0;
            this.utxtTw.UnitValue = 0D;
            this.utxtTw.valueTypeDouble = true;
            // 
            // utxtD3
            // 
            this.utxtD3.Location = new System.Drawing.Point(191, 18);
            this.utxtD3.Name = "utxtD3";
            this.utxtD3.Size = new System.Drawing.Size(82, 21);
            this.utxtD3.TabIndex = 3;
            this.utxtD3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.utxtD3.TransValue = true;
            this.utxtD3.UnitType = 0;
            this.utxtD3.UnitValue = 0D;
            this.utxtD3.valueTypeDouble = true;
            // 
            // lblTw
            // 
            this.lblTw.AutoSize = true;
            this.lblTw.Location = new System.Drawing.Point(23, 47);
            this.lblTw.Name = "lblTw";
            this.lblTw.Size = new System.Drawing.Size(100, 12);
            this.lblTw.TabIndex = 0;
            this.lblTw.Text = "tw (Casing 두께)";
            // 
            // lblD3
            // 
            this.lblD3.AutoSize = true;
            this.lblD3.Location = new System.Drawing.Point(23, 22);
            this.lblD3.Name = "lblD3";
            this.lblD3.Size = new System.Drawing.Size(101, 12);
            this.lblD3.TabIndex = 0;
            this.lblD3.Text = "D3 (Casing 직경)";
            // 
            // StructuralPropertyMembPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpMaterial);
            this.Controls.Add(this.grpSection);
            this.Controls.Add(this.grpCasing);
            this.Controls.Add(this.grpFPile);
            this.Name = "StructuralPropertyMembPage";
            this.Size = new System.Drawing.Size(350, 490);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpMaterial.ResumeLayout(false);
            this.grpMaterial.PerformLayout();
            this.grpSection.ResumeLayout(false);
            this.grpSection.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShape)).EndInit();
            this.grpFPile.ResumeLayout(false);
            this.grpFPile.PerformLayout();
            this.grpCasing.ResumeLayout(false);
            this.grpCasing.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpMaterial;
        private System.Windows.Forms.Label lblSteelGrade;
        private System.Windows.Forms.ComboBox cmbSteelGrade;
        private System.Windows.Forms.ComboBox cmbConcGrade;
        private System.Windows.Forms.Label lblConcGrade;
        private System.Windows.Forms.Label lblMatlType;
        /// <summary>
        /// cmbMatlType, cmbSubShape, cmbShape, cmbInstallType and cmbTipType are keyed combos:
        /// items are added as key and text, and the code selects and reads them by key.
        /// </summary>
        private MLib.MComboBoxStrNData cmbMatlType;
        private System.Windows.Forms.GroupBox grpSection;
        private System.Windows.Forms.Label lblSubShape;
        private MLib.MComboBoxStrNData cmbSubShape;
        private System.Windows.Forms.PictureBox picShape;
        private System.Windows.Forms.CheckBox chkTapered;
        private System.Windows.Forms.Label lblSize2;
        private System.Windows.Forms.Label lblSize1;
        private System.Windows.Forms.Label lblShape;
        private System.Windows.Forms.ComboBox cmbSize2;
        private System.Windows.Forms.ComboBox cmbSize1;
        private MLib.MComboBoxStrNData cmbShape;
        private System.Windows.Forms.GroupBox grpFPile;
        private System.Windows.Forms.Label lblTipType;
        private System.Windows.Forms.Label lblInstallType;
        private System.Windows.Forms.Label lblCorrosion;
        /// <summary>
        /// ulblCorrosion and utxtCorrosion are created in InitCustomCtrl, so they stay null on the
        /// designer constructor path.
        /// </summary>
        private GTS2D_adp.UnitLable ulblCorrosion;
        private GTS2D_adp.UnitText utxtCorrosion;
        private MLib.MComboBoxStrNData cmbInstallType;
        private MLib.MComboBoxStrNData cmbTipType;
        private System.Windows.Forms.Label lblTipClose;
        private System.Windows.Forms.RadioButton rdoTipClose;
        private System.Windows.Forms.RadioButton rdoTip;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Shown instead of grpFPile only for casing types in the pile module; InitFPileData and
        /// UpdateFPileState switch between the two groups.
        /// </summary>
        private System.Windows.Forms.GroupBox grpCasing;
        private System.Windows.Forms.Label lblTw;
        private System.Windows.Forms.Label lblD3;
        private GTS2D_adp.UnitText utxtTw;
        private GTS2D_adp.UnitText utxtD3;
        private GTS2D_adp.UnitLable untTw;
        private GTS2D_adp.UnitLable untD3;
        private GTS2D_adp.UnitLable untElast;
        private GTS2D_adp.UnitText utxtElast;
        private System.Windows.Forms.Label lblElast;

        #endregion
    }
}
