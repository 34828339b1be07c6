/*
 * Lets the user pick a ground-constant database, edit its rows in the grid, save them, and assign
 * the selected rows to the connected document as ground materials of one chosen model type. On
 * load, InitCtrls fills the model-type combo from the document and the database combo from the
 * grid; selecting index 0 raises SelectedIndexChanged, and SetInitDBData then loads that database
 * into the grid. Assign first stores the grid edits, then switches on the model key to one AddGmat
 * method. That method copies each selected row's kind name and six values into a base record,
 * fixes dK0 and dThermalCoef, and writes the records through attrAdapter. The dialog closes with
 * OK only when that method returns true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public partial class GroundMaterialDB : SFormBase
    {
        /// <summary>
        /// ApplyLanguage runs after InitializeComponent because it writes to controls created
        /// there. It replaces the Korean captions that the designer set with localized text.
        /// </summary>
        public GroundMaterialDB()
        {
            InitializeComponent();            
            // 언어 적용
            this.ApplyLanguage();
        }

        // ----------------------------------------
        //  언어 처리
        // ----------------------------------------
        protected override void ApplyLanguage()
        {
            // Each caption is fetched by resource key through TM._LS. To rename a button, change
            // the key here; the designer Text values are overwritten at construction.
            this.btnInitialize.Text = TM._LS("IDS_RESET");
            this.btnSave.Text       = TM._LS("IDS_SWX_COMM_SAVE");
            this.btnClose.Text      = TM._LS("IDS_CLOSE");
            this.btnAssign.Text     = TM._LS("IDS_SWX_COMM_ASSIGN");
            this.btnSelectAll.Text = TM._LS("IDS_SWX_COMM_SELECT_ALL");
            this.btnDeselect.Text = TM._LS("IDS_SWX_COMM_SELECT_CLEAR");
            this.lblDBList.Text     = TM._LS("IDS_CMD_GROUNDMATERIAL_GROUNDINT_DB");
            this.lblModelType.Text  = TM._LS("IDS_SWX_COMM_TYPE_MODEL");

            // The form caption is localized here too, so the designer's Text for the form is never
            // shown.
            this.Text               = TM._LS("IDS_CMD_GROUNDMATERIAL_DATABASE");
        }

        /// <summary>
        /// Reloads the grid from the database currently chosen in cmbDBList. Both the Initialize
        /// button and a change of combo selection route here, so Initialize throws away unsaved
        /// grid edits by reloading the stored data.
        /// </summary>
        private void SetInitDBData()
        {
            int iDataNo = cmbDBList.SelectedIndex;
            // SelectedIndex is -1 when the combo is empty or nothing is chosen. In that case the
            // grid is left as it is.
            if (iDataNo < 0) return;

            // The database is identified to the grid by its display string. The combo holds only
            // the names returned by GetDBList, so the item text is that name.
            edgMaterialDB.InitializeDBData(cmbDBList.Items[iDataNo].ToString());
        }

        /// <summary>
        /// Fills both combos, with one precondition: a document connection. Without a connection it
        /// returns before anything is touched, so both combos stay as the designer left them and
        /// OnLoadForm's default selection has no items to choose from.
        /// </summary>
        public override void InitCtrls()
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB()) return;

            // The model-type list is cleared before it is rebuilt. A second call to this public
            // override therefore starts from an empty list.
            cmbModelType.ResetItem();
            List<int> vecModelType = new List<int>();
            // GetGmatTypeListByModule fills the list passed in. The order of the ids it returns
            // becomes the order of the combo entries.
            pDBAdapter.attrAdapter.GetGmatTypeListByModule(vecModelType);
            string sRef = string.Empty;
            foreach (int id in vecModelType)
            {
                // GetGmatType turns the numeric id into the text shown in the combo. The id itself
                // is kept as the item key.
                sRef = CAttrAdapter.GetGmatType(id);
                // The key is stored as uint. btnAssign_Click and every AddGmat method read it back
                // through GetCurSelKey: the methods store it in nModel, and btnAssign_Click casts
                // it to D_GMAT_MODEL to pick the case.
                cmbModelType.AddItem((uint)id, sRef);
            }

            // Clearing the items resets SelectedIndex to -1. Because of that, the later assignment
            // of 0 is a real change and raises SelectedIndexChanged, which loads the grid.
            cmbDBList.Items.Clear();
            List<string> DBnameList = new List<string>();
            // The grid supplies the database names and returns their count. The count, not
            // DBnameList.Count, decides whether the form stays usable.
            int iCnt = edgMaterialDB.GetDBList(ref DBnameList);
            // With zero databases, or a negative count, every action that needs grid data is
            // disabled. The method then returns with cmbDBList empty, so SetInitDBData never loads
            // anything. btnClose and cmbDBList remain enabled.
            if (iCnt <= 0)
            {
                btnSelectAll.Enabled    = false;
                btnDeselect.Enabled     = false;
                btnAssign.Enabled       = false;
                btnInitialize.Enabled   = false;
                btnSave.Enabled         = false;
                lblModelType.Enabled    = false;
                cmbModelType.Enabled    = false;
                return;
            }

            foreach (string sDBname in DBnameList)
            {
                cmbDBList.Items.Add(sDBname);
            }

            // Selecting the first name raises cmbDBListSelectedIndexChanged, which calls
            // SetInitDBData. The grid therefore shows the first database as soon as the form
            // loads.
            cmbDBList.SelectedIndex = 0;
        }

        /// <summary>
        /// A write-only switch for the assign part of the form. Setting it to false hides the
        /// model-type label, the model-type combo and the Assign button together. Save, Initialize
        /// and the selection buttons stay visible.
        /// </summary>
        public bool CanAssign
        {
            set
            {
                // The chained assignment gives all three controls the same Visible value. Their
                // Enabled state, which InitCtrls may have set to false, is not changed.
                lblModelType.Visible = cmbModelType.Visible = btnAssign.Visible = value;
            }
        }

        /// <summary>
        /// The Load handler. It fills the combos and then selects the default model.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            // The default model key is MPDB_GMAT_NL_MOHRC. If the module's type list does not
            // contain that key, the effect depends on SetCurrentSelByKey.
            cmbModelType.SetCurrentSelByKey((uint)D_GMAT_MODEL.MPDB_GMAT_NL_MOHRC);
        }

        private void btnInitialize_Click(object sender, EventArgs e)
        {
            // Reloads the current database into the grid, discarding edits that have not been
            // saved.
            SetInitDBData();
        }

        /// <summary>
        /// Writes the grid contents back to the database chosen in cmbDBList. Nothing happens when
        /// no database is selected.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int iDataNo = cmbDBList.SelectedIndex;
            if (iDataNo < 0) return;

            // SaveData is used here. btnAssign_Click calls SaveDataOnly instead before it adds
            // materials.
            edgMaterialDB.SaveData(cmbDBList.Items[iDataNo].ToString());
        }

        /// <summary>
        /// Wired to btnClose in the designer. The DialogResult is set again here before Close, so
        /// callers of ShowDialog see Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Assigns the selected grid rows to the document in four stages: check the selection,
        /// store the grid data, dispatch on the model key, and close with OK when the add reports
        /// success.
        /// </summary>
        private void btnAssign_Click(object sender, EventArgs e)
        {
            List<GroundMaterialDBTemp> vecSelList = new List<GroundMaterialDBTemp>();
            // GetSelectTableData fills vecSelList with one GroundMaterialDBTemp per selected row
            // and returns the count. That list is passed unchanged to the chosen AddGmat method.
            int iSelCnt = edgMaterialDB.GetSelectTableData(ref vecSelList);
            // An empty selection is reported with a message box titled with the product name. The
            // dialog stays open.
            if (iSelCnt < 1)
            {
                MessageBox.Show(TM._LS("IDS_ERR_DATA_DONT_SELECTED"), DBAdapter.GetProductName());
                return;
            }

            // This check comes after the selection check, so an empty selection is reported even
            // when no database is chosen. With no database chosen the handler returns silently.
            int iDataNo = cmbDBList.SelectedIndex;
            if (iDataNo < 0) return;
            // The grid is stored to the current database before anything is added. Assigned rows
            // and the saved database therefore hold the same values.
            edgMaterialDB.SaveDataOnly(cmbDBList.Items[iDataNo].ToString());

            // The combo key is cast to the enum. Each case below routes to exactly one AddGmat
            // method.
            D_GMAT_MODEL eModel = (D_GMAT_MODEL)cmbModelType.GetCurSelKey();
            // bAdded starts true. A key that matches no case therefore leaves it true, and the
            // dialog closes with OK without adding anything.
            bool bAdded = true;
            switch (eModel)
            {
                // ELASTIC
                case D_GMAT_MODEL.MPDB_GMAT_NL_ELASTIC:
                    bAdded = AddGmatELAST(vecSelList);
                    break;

                // TRISO
                case D_GMAT_MODEL.MPDB_GMAT_NL_TRISO:
                    bAdded = AddGmatTRISO(vecSelList);
                    break;

                // TRESC
                case D_GMAT_MODEL.MPDB_GMAT_NL_TRESC:
                    bAdded = AddGmatTRESC(vecSelList);
                    break;

                // MISES
                case D_GMAT_MODEL.MPDB_GMAT_NL_MISES:
                    bAdded = AddGmatMISES(vecSelList);
                    break;

                // B_DRUCK
                case D_GMAT_MODEL.MPDB_GMAT_NL_B_DRUCK:
                    bAdded = AddGmatDRUCK(vecSelList);
                    break;

                // MOHRC
                case D_GMAT_MODEL.MPDB_GMAT_NL_MOHRC:
                    bAdded = AddGmatMOHRC(vecSelList);
                    break;

                // HOEKB
                case D_GMAT_MODEL.MPDB_GMAT_NL_HOEKB:
                    bAdded = AddGmatHOEKB(vecSelList);
                    break;

                // HYPBC
                case D_GMAT_MODEL.MPDB_GMAT_NL_HYPBC:
                    bAdded = AddGmatHYPBC(vecSelList);
                    break;

                // STRNS
                case D_GMAT_MODEL.MPDB_GMAT_NL_STRNS:
                    bAdded = AddGmatSTRNS(vecSelList);
                    break;

                // MCLAY
                case D_GMAT_MODEL.MPDB_GMAT_NL_MCLAY:
                    bAdded = AddGmatMCLAY(vecSelList);
                    break;

                // CCLAY
                case D_GMAT_MODEL.MPDB_GMAT_NL_CCLAY:
                    bAdded = AddGmatCCLAY(vecSelList);
                    break;

                // RMASS
                case D_GMAT_MODEL.MPDB_GMAT_NL_RMASS:
                    bAdded = AddGmatRMASS(vecSelList);
                    break;

                // MODMH
                case D_GMAT_MODEL.MPDB_GMAT_AMD_MODMH:
                    bAdded = AddGmatMODMH(vecSelList);
                    break;

                // D_MIN
                case D_GMAT_MODEL.MPDB_GMAT_AMD_D_MIN:
                    bAdded = AddGmatD_MIN(vecSelList);
                    break;

                // LEMMC
                case D_GMAT_MODEL.MPDB_GMAT_CAMD_LEMMC:
                    bAdded = AddGmatLEMMC(vecSelList);
                    break;

                // LEMHB
                case D_GMAT_MODEL.MPDB_GMAT_CAMD_LEMHB:
                    bAdded = AddGmatLEMHB(vecSelList);
                    break;

                // LEMSP
                case D_GMAT_MODEL.MPDB_GMAT_CAMD_LEMSP:
                    bAdded = AddGmatLEMSP(vecSelList);
                    break;


                // SOHTA
                case D_GMAT_MODEL.MPDB_GMAT_PL_SOHTA:
                    bAdded = AddGmatSOHTA(vecSelList);
                    break;
                // SOHTP
                case D_GMAT_MODEL.MPDB_GMAT_PL_SOHTP:
                    bAdded = AddGmatSOHTP(vecSelList);
                    break;

                // 기본 물성 재료
                case D_GMAT_MODEL.MPDB_GMAT_NL_BASE:
                case D_GMAT_MODEL.MPDB_GMAT_PL_BASE:
                    // Both base-model keys use AddGmatBase, which writes only base records. The
                    // actual key still reaches each record through nModel.
                    bAdded = AddGmatBase(vecSelList);
                    break;

                // PYPRM
                case D_GMAT_MODEL.MPDB_GMAT_NL_PYPRM:
                    bAdded = AddGmatPYPRM(vecSelList);
                    break;

                // CSLEK
                case D_GMAT_MODEL.MPDB_GMAT_NL_CSLEK:
                    bAdded = AddGmatCSLEK(vecSelList);
                    break;

                // CSLSN
                case D_GMAT_MODEL.MPDB_GMAT_NL_CSLSN:
                    bAdded = AddGmatCSLSN(vecSelList);
                    break;

                // CSLCL
                case D_GMAT_MODEL.MPDB_GMAT_NL_CSLCL:
                    bAdded = AddGmatCSLCL(vecSelList);
                    break;

                // EQLN
                case D_GMAT_MODEL.MPDB_GMAT_NL_EQLN:
                    bAdded = AddGmatEQLN(vecSelList);
                    break;

                // PLPRM
                case D_GMAT_MODEL.MPDB_GMAT_PL_PLPRM:
                case D_GMAT_MODEL.MPDB_GMAT_PL_PLELT:
                case D_GMAT_MODEL.MPDB_GMAT_PL_PLMOH:
                case D_GMAT_MODEL.MPDB_GMAT_PL_PLMST:
                case D_GMAT_MODEL.MPDB_GMAT_PL_PLSLP:
                    // The five PL keys share one writer. Each record keeps the key that was
                    // chosen, because nModel is read from the combo inside AddGmatPLPRM.
                    bAdded = AddGmatPLPRM(vecSelList);
                    break;
            }

            // A false result keeps the dialog open so the user can try again. Materials already
            // written by a partly successful add are not rolled back here.
            if (!bAdded) return;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// First of the batch writers. It builds two lists of equal length, one base record and one
        /// default elastic sub-record per selected row, at the same index, and passes both to the
        /// adapter in a single call. The method's result is that call's result.
        /// </summary>
        private bool AddGmatELAST(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            // Every AddGmat method repeats this check. Without a connection it returns false, and
            // the dialog stays open.
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_ELAST_CS> aModelElast = new List<T_GMAT_MODEL_ELAST_CS>();

            T_GMAT_BASE_CS pBase;
            T_GMAT_MODEL_ELAST_CS pModelElast;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                // nModel is read from the combo for each row, so all records in one assignment
                // carry the same model key.
                pBase.nModel = cmbModelType.GetCurSelKey();
                // Column mapping shared by every AddGmat method: _strKind is the name, and
                // _dblValue1 to _dblValue6 become elasticity, weight density, saturated weight
                // density, Poisson ratio, cohesion and friction angle, in that order. Changing the
                // grid's column order means changing all of these copies.
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                // dK0 and dThermalCoef are not taken from the grid. Every record gets 1.0 and
                // 1e-6, in every writer of this file.
                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                // A new base record is created on each pass, so the list holds a separate record
                // per row. Index i in aBaseList pairs with index i in aModelElast.
                aBaseList.Add(pBase);

                pModelElast = new T_GMAT_MODEL_ELAST_CS();
                // The sub-record is left at its defaults. Model-specific parameters are not filled
                // from the database rows.
                aModelElast.Add(pModelElast);
            }

            // AddGmatElast receives the whole batch. An empty selection cannot reach here, because
            // btnAssign_Click rejects it first.
            return (pDocPoint.attrAdapter.AddGmatElast(aBaseList, aModelElast));
        }

        /// <summary>
        /// Same batch pattern as AddGmatELAST, pairing each base record with a default TRISO
        /// sub-record.
        /// </summary>
        private bool AddGmatTRISO(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_TRISO_CS> aSubList = new List<T_GMAT_MODEL_TRISO_CS>();

            T_GMAT_BASE_CS pBase;
            T_GMAT_MODEL_TRISO_CS pModel;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                pBase.nModel = cmbModelType.GetCurSelKey();
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                aBaseList.Add(pBase);

                pModel = new T_GMAT_MODEL_TRISO_CS();
                aSubList.Add(pModel);
            }

            // The bool from AddGmatTriso decides whether the dialog closes.
            return (pDocPoint.attrAdapter.AddGmatTriso(aBaseList, aSubList));
        }

        /// <summary>
        /// Batch writer that submits the paired lists through AddGmatMises.
        /// </summary>
        private bool AddGmatMISES(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_TRESC_CS> aSubList = new List<T_GMAT_MODEL_TRESC_CS>();

            T_GMAT_BASE_CS pBase;
            T_GMAT_MODEL_TRESC_CS pModel;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                pBase.nModel = cmbModelType.GetCurSelKey();
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                aBaseList.Add(pBase);

                pModel = new T_GMAT_MODEL_TRESC_CS();
                aSubList.Add(pModel);
            }

            return (pDocPoint.attrAdapter.AddGmatMises(aBaseList, aSubList));
        }

        /// <summary>
        /// Batch writer for the TRESC key. Default TRESC sub-records are paired index by index with
        /// the base records.
        /// </summary>
        private bool AddGmatTRESC(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_TRESC_CS> aSubList = new List<T_GMAT_MODEL_TRESC_CS>();

            T_GMAT_BASE_CS pBase;
            T_GMAT_MODEL_TRESC_CS pModel;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                pBase.nModel = cmbModelType.GetCurSelKey();
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                aBaseList.Add(pBase);

                pModel = new T_GMAT_MODEL_TRESC_CS();
                aSubList.Add(pModel);
            }

            // The result of AddGmatTresc is returned unchanged.
            return (pDocPoint.attrAdapter.AddGmatTresc(aBaseList, aSubList));
        }

        /// <summary>
        /// Batch writer for the B_DRUCK key, pairing each row with a default DRUCK sub-record and
        /// sending both lists through AddGmatDruck.
        /// </summary>
        private bool AddGmatDRUCK(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_DRUCK_CS> aSubList = new List<T_GMAT_MODEL_DRUCK_CS>();

            T_GMAT_BASE_CS pBase;
            T_GMAT_MODEL_DRUCK_CS pModel;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                pBase.nModel = cmbModelType.GetCurSelKey();
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                aBaseList.Add(pBase);

                pModel = new T_GMAT_MODEL_DRUCK_CS();
                aSubList.Add(pModel);
            }

            return (pDocPoint.attrAdapter.AddGmatDruck(aBaseList, aSubList));
        }

        /// <summary>
        /// Batch writer for MOHRC, the model that OnLoadForm selects by default.
        /// </summary>
        private bool AddGmatMOHRC(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_MOHRC_CS> aSubList = new List<T_GMAT_MODEL_MOHRC_CS>();

            T_GMAT_BASE_CS pBase;
            T_GMAT_MODEL_MOHRC_CS pModel;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                pBase.nModel = cmbModelType.GetCurSelKey();
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                aBaseList.Add(pBase);

                pModel = new T_GMAT_MODEL_MOHRC_CS();
                aSubList.Add(pModel);
            }

            // AddGmatMohrC receives the base and MOHRC lists, which are equal in length and
            // aligned by index.
            return (pDocPoint.attrAdapter.AddGmatMohrC(aBaseList, aSubList));
        }

        /// <summary>
        /// Batch writer for HOEKB. Every sub-record keeps its default values, because only the base
        /// fields come from the grid.
        /// </summary>
        private bool AddGmatHOEKB(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_HOEKB_CS> aSubList = new List<T_GMAT_MODEL_HOEKB_CS>();

            T_GMAT_BASE_CS pBase;
            T_GMAT_MODEL_HOEKB_CS pModel;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                pBase.nModel = cmbModelType.GetCurSelKey();
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                aBaseList.Add(pBase);

                pModel = new T_GMAT_MODEL_HOEKB_CS();
                aSubList.Add(pModel);
            }

            return (pDocPoint.attrAdapter.AddGmatHoekB(aBaseList, aSubList));
        }

        /// <summary>
        /// Batch writer for HYPBC. It follows the same row-to-record mapping and pairs each row
        /// with a default sub-record.
        /// </summary>
        private bool AddGmatHYPBC(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_HYPBC_CS> aSubList = new List<T_GMAT_MODEL_HYPBC_CS>();

            T_GMAT_BASE_CS pBase;
            T_GMAT_MODEL_HYPBC_CS pModel;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                pBase.nModel = cmbModelType.GetCurSelKey();
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                aBaseList.Add(pBase);

                pModel = new T_GMAT_MODEL_HYPBC_CS();
                aSubList.Add(pModel);
            }

            return (pDocPoint.attrAdapter.AddGmatHypbc(aBaseList, aSubList));
        }

        /// <summary>
        /// Batch writer for STRNS. One base record and one default STRNS record are made for each
        /// selected row.
        /// </summary>
        private bool AddGmatSTRNS(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_STRNS_CS> aSubList = new List<T_GMAT_MODEL_STRNS_CS>();

            T_GMAT_BASE_CS pBase;
            T_GMAT_MODEL_STRNS_CS pModel;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                pBase.nModel = cmbModelType.GetCurSelKey();
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                aBaseList.Add(pBase);

                pModel = new T_GMAT_MODEL_STRNS_CS();
                aSubList.Add(pModel);
            }

            return (pDocPoint.attrAdapter.AddGmatStrns(aBaseList, aSubList));
        }

        /// <summary>
        /// Batch writer for MCLAY. Its result is passed straight back as the dialog's success flag.
        /// </summary>
        private bool AddGmatMCLAY(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_MCLAY_CS> aSubList = new List<T_GMAT_MODEL_MCLAY_CS>();

            T_GMAT_BASE_CS pBase;
            T_GMAT_MODEL_MCLAY_CS pModel;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                pBase.nModel = cmbModelType.GetCurSelKey();
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                aBaseList.Add(pBase);

                pModel = new T_GMAT_MODEL_MCLAY_CS();
                aSubList.Add(pModel);
            }

            return (pDocPoint.attrAdapter.AddGmatMClay(aBaseList, aSubList));
        }

        /// <summary>
        /// Batch writer for CCLAY. Its structure is the same as the MCLAY writer; only the
        /// sub-record type and the adapter call differ.
        /// </summary>
        private bool AddGmatCCLAY(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_CCLAY_CS> aSubList = new List<T_GMAT_MODEL_CCLAY_CS>();

            T_GMAT_BASE_CS pBase;
            T_GMAT_MODEL_CCLAY_CS pModel;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                pBase.nModel = cmbModelType.GetCurSelKey();
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                aBaseList.Add(pBase);

                pModel = new T_GMAT_MODEL_CCLAY_CS();
                aSubList.Add(pModel);
            }

            return (pDocPoint.attrAdapter.AddGmatCClay(aBaseList, aSubList));
        }

        /// <summary>
        /// Batch writer for RMASS. It pairs default RMASS sub-records with the base records.
        /// </summary>
        private bool AddGmatRMASS(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_RMASS_CS> aSubList = new List<T_GMAT_MODEL_RMASS_CS>();

            T_GMAT_BASE_CS pBase;
            T_GMAT_MODEL_RMASS_CS pModel;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                pBase.nModel = cmbModelType.GetCurSelKey();
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                aBaseList.Add(pBase);

                pModel = new T_GMAT_MODEL_RMASS_CS();
                aSubList.Add(pModel);
            }

            return (pDocPoint.attrAdapter.AddGmatRMass(aBaseList, aSubList));
        }

        /// <summary>
        /// Batch writer for the D_MIN key, sent in one call through AddGmatD_min.
        /// </summary>
        private bool AddGmatD_MIN(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_D_MIN_CS> aSubList = new List<T_GMAT_MODEL_D_MIN_CS>();

            T_GMAT_BASE_CS pBase;
            T_GMAT_MODEL_D_MIN_CS pModel;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                pBase.nModel = cmbModelType.GetCurSelKey();
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                aBaseList.Add(pBase);

                pModel = new T_GMAT_MODEL_D_MIN_CS();
                aSubList.Add(pModel);
            }

            return (pDocPoint.attrAdapter.AddGmatD_min(aBaseList, aSubList));
        }

        /// <summary>
        /// Batch writer for SOHTA. It sends the paired lists through AddGmatSohta.
        /// </summary>
        private bool AddGmatSOHTA(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_SOHTA_CS> aSubList = new List<T_GMAT_MODEL_SOHTA_CS>();

            T_GMAT_BASE_CS pBase;
            T_GMAT_MODEL_SOHTA_CS pModel;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                pBase.nModel = cmbModelType.GetCurSelKey();
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                aBaseList.Add(pBase);

                pModel = new T_GMAT_MODEL_SOHTA_CS();
                aSubList.Add(pModel);
            }

            return (pDocPoint.attrAdapter.AddGmatSohta(aBaseList, aSubList));
        }

        /// <summary>
        /// Batch writer for the SOHTP key. Its lists go to AddGmatSohtp.
        /// </summary>
        private bool AddGmatSOHTP(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_SOHTA_CS> aSubList = new List<T_GMAT_MODEL_SOHTA_CS>();

            T_GMAT_BASE_CS pBase;
            T_GMAT_MODEL_SOHTA_CS pModel;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                pBase.nModel = cmbModelType.GetCurSelKey();
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                aBaseList.Add(pBase);

                pModel = new T_GMAT_MODEL_SOHTA_CS();
                aSubList.Add(pModel);
            }

            return (pDocPoint.attrAdapter.AddGmatSohtp(aBaseList, aSubList));
        }

        /// <summary>
        /// First of the per-row writers. Instead of one batch call, it asks the adapter for a fresh
        /// key and adds each row separately with that key.
        /// </summary>
        private bool AddGmatMODMH(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;


            // One base object is created before the loop and reused for every row. nModel is set
            // once, and every other field is overwritten on each pass.
            T_GMAT_BASE_CS sBase = new T_GMAT_BASE_CS();
            sBase.nModel = cmbModelType.GetCurSelKey();
            uint nKey = 0;

            // A single default sub-record is passed with every row.
            T_GMAT_MODEL_MODMH_CS sSub = new T_GMAT_MODEL_MODMH_CS();
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                sBase.strName = pTemp._strKind;
                sBase.dElasticity = pTemp._dblValue1;
                sBase.dWeightDensity = pTemp._dblValue2;
                sBase.dSaturatedWDensity = pTemp._dblValue3;
                sBase.dPoissonRatio = pTemp._dblValue4;
                sBase.dCohesion = pTemp._dblValue5;
                sBase.dFrictionAngle = pTemp._dblValue6;

                sBase.dK0 = 1.0f;
                sBase.dThermalCoef = 1e-006;


                // The key is fetched immediately before each add, so each row asks for its own new
                // key.
                nKey = pDocPoint.attrAdapter.GetGMatNewKey();

                // The bool result of the add is not read. A failure on one row does not stop the
                // remaining rows.
                pDocPoint.attrAdapter.AddGmatModmh(nKey, sBase, sSub);
            }
            // Returns true whenever the connection check passed, so btnAssign_Click closes the
            // dialog with OK.
            return true;
        }

        /// <summary>
        /// Per-row writer for PYPRM. A new key is fetched for each row and the add goes through
        /// AddGmatPyprm.
        /// </summary>
        private bool AddGmatPYPRM(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;


            T_GMAT_BASE_CS sBase = new T_GMAT_BASE_CS();
            sBase.nModel = cmbModelType.GetCurSelKey();
            uint nKey = 0;

            T_GMAT_MODEL_PYPRM_CS sSub = new T_GMAT_MODEL_PYPRM_CS();
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                sBase.strName = pTemp._strKind;
                sBase.dElasticity = pTemp._dblValue1;
                sBase.dWeightDensity = pTemp._dblValue2;
                sBase.dSaturatedWDensity = pTemp._dblValue3;
                sBase.dPoissonRatio = pTemp._dblValue4;
                sBase.dCohesion = pTemp._dblValue5;
                sBase.dFrictionAngle = pTemp._dblValue6;

                sBase.dK0 = 1.0f;
                sBase.dThermalCoef = 1e-006;


                nKey = pDocPoint.attrAdapter.GetGMatNewKey();

                pDocPoint.attrAdapter.AddGmatPyprm(nKey, sBase, sSub);
            }
            return true;
        }

        /// <summary>
        /// Per-row writer for LEMMC. It shares one base object and one default sub-record across
        /// all rows.
        /// </summary>
        private bool AddGmatLEMMC(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;


            T_GMAT_BASE_CS sBase = new T_GMAT_BASE_CS();
            sBase.nModel = cmbModelType.GetCurSelKey();
            uint nKey = 0;

            T_GMAT_MODEL_LEMMC_CS sSub = new T_GMAT_MODEL_LEMMC_CS();
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                sBase.strName = pTemp._strKind;
                sBase.dElasticity = pTemp._dblValue1;
                sBase.dWeightDensity = pTemp._dblValue2;
                sBase.dSaturatedWDensity = pTemp._dblValue3;
                sBase.dPoissonRatio = pTemp._dblValue4;
                sBase.dCohesion = pTemp._dblValue5;
                sBase.dFrictionAngle = pTemp._dblValue6;

                sBase.dK0 = 1.0f;
                sBase.dThermalCoef = 1e-006;


                nKey = pDocPoint.attrAdapter.GetGMatNewKey();

                pDocPoint.attrAdapter.AddGmatLemmc(nKey, sBase, sSub);
            }
            return true;
        }

        /// <summary>
        /// Per-row writer for LEMHB. It follows the same key-then-add sequence as the other per-row
        /// writers.
        /// </summary>
        private bool AddGmatLEMHB(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;


            T_GMAT_BASE_CS sBase = new T_GMAT_BASE_CS();
            sBase.nModel = cmbModelType.GetCurSelKey();
            uint nKey = 0;

            T_GMAT_MODEL_LEMHB_CS sSub = new T_GMAT_MODEL_LEMHB_CS();
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                sBase.strName = pTemp._strKind;
                sBase.dElasticity = pTemp._dblValue1;
                sBase.dWeightDensity = pTemp._dblValue2;
                sBase.dSaturatedWDensity = pTemp._dblValue3;
                sBase.dPoissonRatio = pTemp._dblValue4;
                sBase.dCohesion = pTemp._dblValue5;
                sBase.dFrictionAngle = pTemp._dblValue6;

                sBase.dK0 = 1.0f;
                sBase.dThermalCoef = 1e-006;


                nKey = pDocPoint.attrAdapter.GetGMatNewKey();

                pDocPoint.attrAdapter.AddGmatLemhb(nKey, sBase, sSub);
            }
            return true;
        }

        /// <summary>
        /// Per-row writer for LEMSP. It reports true once connected, whatever the individual adds
        /// return.
        /// </summary>
        private bool AddGmatLEMSP(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;


            T_GMAT_BASE_CS sBase = new T_GMAT_BASE_CS();
            sBase.nModel = cmbModelType.GetCurSelKey();
            uint nKey = 0;

            T_GMAT_MODEL_LEMSP_CS sSub = new T_GMAT_MODEL_LEMSP_CS();
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                sBase.strName = pTemp._strKind;
                sBase.dElasticity = pTemp._dblValue1;
                sBase.dWeightDensity = pTemp._dblValue2;
                sBase.dSaturatedWDensity = pTemp._dblValue3;
                sBase.dPoissonRatio = pTemp._dblValue4;
                sBase.dCohesion = pTemp._dblValue5;
                sBase.dFrictionAngle = pTemp._dblValue6;

                sBase.dK0 = 1.0f;
                sBase.dThermalCoef = 1e-006;


                nKey = pDocPoint.attrAdapter.GetGMatNewKey();

                pDocPoint.attrAdapter.AddGmatLemsp(nKey, sBase, sSub);
            }
            return true;
        }

        /// <summary>
        /// Per-row writer for CSLEK, adding each row under its own newly fetched key.
        /// </summary>
        private bool AddGmatCSLEK(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;


            T_GMAT_BASE_CS sBase = new T_GMAT_BASE_CS();
            sBase.nModel = cmbModelType.GetCurSelKey();
            uint nKey = 0;
            
            T_GMAT_MODEL_CSLEK_CS sSub = new T_GMAT_MODEL_CSLEK_CS();
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                sBase.strName           = pTemp._strKind;
                sBase.dElasticity       = pTemp._dblValue1;
                sBase.dWeightDensity    = pTemp._dblValue2;
                sBase.dSaturatedWDensity= pTemp._dblValue3;
                sBase.dPoissonRatio     = pTemp._dblValue4;
                sBase.dCohesion         = pTemp._dblValue5;
                sBase.dFrictionAngle    = pTemp._dblValue6;

                sBase.dK0               = 1.0f;
                sBase.dThermalCoef      = 1e-006;


                nKey = pDocPoint.attrAdapter.GetGMatNewKey();

                pDocPoint.attrAdapter.AddGmatCslek(nKey, sBase, sSub);
            }
            return true;
        }

        /// <summary>
        /// Per-row writer for CSLSN. Its structure is the same as the CSLEK writer.
        /// </summary>
        private bool AddGmatCSLSN(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;


            T_GMAT_BASE_CS sBase = new T_GMAT_BASE_CS();
            sBase.nModel = cmbModelType.GetCurSelKey();
            uint nKey = 0;

            T_GMAT_MODEL_CSLSN_CS sSub = new T_GMAT_MODEL_CSLSN_CS();
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                sBase.strName = pTemp._strKind;
                sBase.dElasticity = pTemp._dblValue1;
                sBase.dWeightDensity = pTemp._dblValue2;
                sBase.dSaturatedWDensity = pTemp._dblValue3;
                sBase.dPoissonRatio = pTemp._dblValue4;
                sBase.dCohesion = pTemp._dblValue5;
                sBase.dFrictionAngle = pTemp._dblValue6;

                sBase.dK0 = 1.0f;
                sBase.dThermalCoef = 1e-006;


                nKey = pDocPoint.attrAdapter.GetGMatNewKey();

                pDocPoint.attrAdapter.AddGmatCslsn(nKey, sBase, sSub);
            }
            return true;
        }

        /// <summary>
        /// Per-row writer for CSLCL. Its sub-record must refer to an e-logP curve and a logCv-logP
        /// curve, so a key for each is found or created before any material is added.
        /// </summary>
        private bool AddGmatCSLCL(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;


            T_GMAT_BASE_CS sBase = new T_GMAT_BASE_CS();
            sBase.nModel = cmbModelType.GetCurSelKey();
            uint nKey = 0;

            uint nEpfcKey = 0;
            uint nCpfcKey = 0;
            uint[] arKey = null;
            // When the document already has e-logP curves, only the first key in the returned
            // array is used. The same out array is reused later for the other curve type.
            if (pDocPoint.attrAdapter.GetEpfcKeyList(out arKey) > 0) nEpfcKey = arKey[0];
            // A key of 0 means no curve was found, so a new empty curve is created.
            if (nEpfcKey == 0)
            {
                int nId = 0;
                string sName = string.Format("e-logP {0}", TM._LS("IDS_SWX_COMM_CURVE"));
                // Finds an unused name by appending a counter. For example, if "e-logP <curve>"
                // exists, it tries "e-logP <curve> 1", then "e-logP <curve> 2", and stops at the
                // first name for which GetEpfcKey returns 0.
                while (pDocPoint.attrAdapter.GetEpfcKey(sName) > 0)
                { sName = string.Format("e-logP {0} {1}", TM._LS("IDS_SWX_COMM_CURVE"), ++nId); }

                T_EPFC_CS sNewEpfc = new T_EPFC_CS();
                sNewEpfc.strName = sName;

                // If the curve cannot be added, the method returns false before any material is
                // written, and the dialog stays open.
                if (!pDocPoint.attrAdapter.AddEpfc(sNewEpfc)) return false;
                // The new curve's key is read back by the unique name chosen above.
                nEpfcKey = pDocPoint.attrAdapter.GetEpfcKey(sName);
            }
            // The same first-key-or-create steps follow for the logCv-logP curve. They use the
            // shared arKey array, which the out argument overwrites.
            if (pDocPoint.attrAdapter.GetCpfcKeyList(out arKey) > 0) nCpfcKey = arKey[0];
            if (nCpfcKey == 0)
            {
                int nId = 0;
                string sName = string.Format("logCv-logP {0}", TM._LS("IDS_SWX_COMM_CURVE"));
                // Same uniqueness loop as above, checked with GetCpfcKey.
                while (pDocPoint.attrAdapter.GetCpfcKey(sName) > 0)
                { sName = string.Format("logCv-logP {0} {1}", TM._LS("IDS_SWX_COMM_CURVE"), ++nId); }

                T_CPFC_CS sNewCpfc = new T_CPFC_CS();
                sNewCpfc.strName = sName;

                // A failure here also returns false. The e-logP curve created above, if any, is
                // kept.
                if (!pDocPoint.attrAdapter.AddCpfc(sNewCpfc)) return false;
                nCpfcKey = pDocPoint.attrAdapter.GetCpfcKey(sName);
            }


            // Both curve keys are stored once on the shared sub-record, so every material from
            // this assignment refers to the same two curves.
            T_GMAT_MODEL_CSLCL_CS sSub = new T_GMAT_MODEL_CSLCL_CS();
            sSub.EpfcK = nEpfcKey;
            sSub.CpfcK = nCpfcKey;

            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                sBase.strName = pTemp._strKind;
                sBase.dElasticity = pTemp._dblValue1;
                sBase.dWeightDensity = pTemp._dblValue2;
                sBase.dSaturatedWDensity = pTemp._dblValue3;
                sBase.dPoissonRatio = pTemp._dblValue4;
                sBase.dCohesion = pTemp._dblValue5;
                sBase.dFrictionAngle = pTemp._dblValue6;

                sBase.dK0 = 1.0f;
                sBase.dThermalCoef = 1e-006;


                // A fresh material key for each row, as in the other per-row writers.
                nKey = pDocPoint.attrAdapter.GetGMatNewKey();

                pDocPoint.attrAdapter.AddGmatCslcl(nKey, sBase, sSub);
            }
            return true;
        }

        /// <summary>
        /// Per-row writer for EQLN. Each row gets a new key and the same default EQLN sub-record.
        /// </summary>
        private bool AddGmatEQLN(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;


            T_GMAT_BASE_CS sBase = new T_GMAT_BASE_CS();
            sBase.nModel = cmbModelType.GetCurSelKey();
            uint nKey = 0;

            T_GMAT_MODEL_EQLN_CS sSub = new T_GMAT_MODEL_EQLN_CS();
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                sBase.strName = pTemp._strKind;
                sBase.dElasticity = pTemp._dblValue1;
                sBase.dWeightDensity = pTemp._dblValue2;
                sBase.dSaturatedWDensity = pTemp._dblValue3;
                sBase.dPoissonRatio = pTemp._dblValue4;
                sBase.dCohesion = pTemp._dblValue5;
                sBase.dFrictionAngle = pTemp._dblValue6;

                sBase.dK0 = 1.0f;
                sBase.dThermalCoef = 1e-006;

                nKey = pDocPoint.attrAdapter.GetGMatNewKey();

                pDocPoint.attrAdapter.AddGmatEqln(nKey, sBase, sSub);
            }
            return true;
        }

        /// <summary>
        /// Handles both base-model keys. Only base records are built, with no sub-records, and they
        /// are sent in one call through AddGmatBaseByModel.
        /// </summary>
        private bool AddGmatBase(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();

            T_GMAT_BASE_CS pBase;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                pBase.nModel = cmbModelType.GetCurSelKey();
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                aBaseList.Add(pBase);
            }

            // The adapter's bool decides whether the dialog closes.
            return (pDocPoint.attrAdapter.AddGmatBaseByModel(aBaseList));
        }

        /// <summary>
        /// Batch writer shared by the five PL keys. Every row gets a default PLPRM sub-record,
        /// whichever of those keys was chosen.
        /// </summary>
        private bool AddGmatPLPRM(List<GroundMaterialDBTemp> aSelList)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB()) return false;

            List<T_GMAT_BASE_CS> aBaseList = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_PLPRM_CS> aSubList = new List<T_GMAT_MODEL_PLPRM_CS>();

            T_GMAT_BASE_CS pBase;
            T_GMAT_MODEL_PLPRM_CS pModel;
            foreach (GroundMaterialDBTemp pTemp in aSelList)
            {
                pBase = new T_GMAT_BASE_CS();
                pBase.nModel = cmbModelType.GetCurSelKey();
                pBase.strName = pTemp._strKind;
                pBase.dElasticity = pTemp._dblValue1;
                pBase.dWeightDensity = pTemp._dblValue2;
                pBase.dSaturatedWDensity = pTemp._dblValue3;
                pBase.dPoissonRatio = pTemp._dblValue4;
                pBase.dCohesion = pTemp._dblValue5;
                pBase.dFrictionAngle = pTemp._dblValue6;

                pBase.dK0 = 1.0f;
                pBase.dThermalCoef = 1e-006;

                aBaseList.Add(pBase);

                pModel = new T_GMAT_MODEL_PLPRM_CS();
                aSubList.Add(pModel);
            }

            // AddGmatPlprm receives the base and PLPRM lists, which are equal in length and
            // aligned by index.
            return (pDocPoint.attrAdapter.AddGmatPlprm(aBaseList, aSubList));
        }

        /// <summary>
        /// Shared Click handler for the select-all and deselect buttons.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Comparing sender with btnSelectAll gives true for select-all and false for the
            // deselect button.
            edgMaterialDB.SelectAll(sender == btnSelectAll);
        }

        /// <summary>
        /// Reloads the grid whenever the chosen database changes, including the automatic selection
        /// in InitCtrls.
        /// </summary>
        private void cmbDBListSelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetInitDBData();
        }

        /// <summary>
        /// Forwards the form's help request to the main form. Nothing happens when there is no
        /// document connection or no main form.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB()) return;

            FormMainBase pFormMain = pDBAdapter.CtrlManager.FormMain;
            if (pFormMain != null)
            {
                // The original sender and event arguments are passed on unchanged, so the main
                // form's help handler sees this dialog's request.
                pFormMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
    }
}
