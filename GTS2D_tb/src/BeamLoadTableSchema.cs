/*
 * Defines a beam-load grid from five parts: a top-level table schema holding one FE sub-table, a
 * helper that moves load records between the document database and that sub-table, and a grid
 * control that converts rows to and from T_LBLD_CS records and styles cells. Three combo-box cell
 * types supply the choice lists. Records come from db.loadAdapter through GetDataRow or
 * UpdateTable into DBDataToDataRow, and go back through DataRowToDBdata into the helper's Add,
 * Modify and Del methods. The static STR_ fields of BeamLoadFETableSchema name the columns, and
 * both the schema and the control use them as DataRow keys. The direction column's choice list
 * follows the same row's load type.
 */
using System;
using System.Collections.Generic;

using GTS2D_adp;

using gdbAdapter;

namespace GTS2D_tb
{
    /// <summary>
    /// Column layout of the single FE sub-table shown under the beam-load table.
    /// </summary>
    public class BeamLoadFETableSchema : PreTableSchema
    {
        public const string NAME = "FE";
        /// <summary>
        /// Builds eleven columns in grid order. Several columns pass a CreateInstance factory that
        /// turns the cell's style into a combo box or check box. The converters in
        /// BeamLoadTableFECtrl find columns by name, not by position, so a column can be reordered
        /// here without changing them.
        /// </summary>
        public BeamLoadFETableSchema(PreTableSchema parent)
        {
            this.Name = BeamLoadFETableSchema.NAME;
            // Empty here; only the parent schema sets an upper-cased command name.
            this.CommandName = string.Empty;
            this.DisplayName = TM._LS("IDS_CMD_FE");
            this.Parent = parent;
            this.Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(UInt32), false, true, false, null),
                new PreColumnSchema(STR_LOAD_SET, typeof(UInt32), false, false, false, 0, CTCtrlLoadSet.CreateInstance),
                new PreColumnSchema(STR_ELEMENT, typeof(UInt32), false, false, false, 0),
                new PreColumnSchema(STR_LOAD_TYPE, typeof(Int32), false, false, false, 0, CTCtrlLbldLoadType.CreateInstance),
                new PreColumnSchema(STR_LOADING_TYPE, typeof(Int32), false, false, false, 0, CTCtrlLbldLoadingType.CreateInstance),
                new PreColumnSchema(STR_DIRECTION, typeof(Int32), false, false, false, 0, CTCtrlLbldDirection.CreateInstance),
                new PreColumnSchema(STR_PROJECTION, typeof(Boolean), false, false, false, false, CTCtrlCheckBox.CreateInstance),
                new PreColumnSchema(STR_X1, typeof(Double), false, false, false, 0.0),
                new PreColumnSchema(STR_X2, typeof(Double), false, false, false, 0.0),
                new PreColumnSchema(STR_P1, typeof(Double), false, false, false, 0.0),
                new PreColumnSchema(STR_P2, typeof(Double), false, false, false, 0.0)              
            };
            // The primary key is read by position, so Key must stay the first column.
            this.PrimaryKeyColumn = this.Columns[0];
        }

        /// <summary>
        /// These strings are both captions and DataRow column names. Most of them come from TM._LS
        /// when the type is initialized. Being readonly, they keep that text even after a
        /// LangUpdate.
        /// </summary>
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        public static readonly string STR_ELEMENT = TM._LS("IDS_CMD_DISPSETTING_ELEM");
        public static readonly string STR_LOAD_TYPE = TM._LS("IDS_CMD_LOAD_TYPE");
        public static readonly string STR_LOADING_TYPE = TM._LS("IDS_CMD_LOADING_TYPE");
        public static readonly string STR_DIRECTION = TM._LS("IDS_DIRECTION");
        public static readonly string STR_PROJECTION = TM._LS("IDS_CMD_BEAMLOAD_PROJECTION");
        public static readonly string STR_X1 = "X1";
        public static readonly string STR_X2 = "X2";
        public static readonly string STR_P1 = "P1";
        public static readonly string STR_P2 = "P2";
    }
    
    /// <summary>
    /// Top-level beam-load table. Its only content is the FE sub-table.
    /// </summary>
    public class BeamLoadTableSchema : PreTableSchema
    {
        public const string NAME = "BeamLoadTable";
        private static BeamLoadTableSchema _instance = null;
        /// <summary>
        /// Created lazily on the first call and returned unchanged after that.
        /// </summary>
        public static BeamLoadTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new BeamLoadTableSchema();
            }
            return _instance;
        }

        public BeamLoadTableSchema()
        {
            this.Name = BeamLoadTableSchema.NAME;
            // Gives "BEAMLOADTABLE".
            this.CommandName = this.Name.ToUpper();
            this.DisplayName = TM._LS("IDS_TB_BEAMLOAD_TABLE");
            // A single inner schema at index 0, which matches ID_FE and the helper's use of
            // aTabbedCtrl[0].
            this.InnerTableSchema = new PreTableSchema[]
            {
                new BeamLoadFETableSchema(this)
            };
            this.Icon = Properties.Resources.nodetable_16;
        }
        /// <summary>
        /// Runs the base update first, then re-reads the localized caption, since DisplayName was
        /// set only once in the constructor.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            this.DisplayName = TM._LS("IDS_TB_BEAMLOAD_TABLE");
        }

        /// <summary>
        /// Index of the FE sub-table in InnerTableSchema.
        /// </summary>
        public static readonly int ID_FE = 0;
    }

    /// <summary>
    /// Bridges the FE grid and the load records in db.loadAdapter. Every database call first
    /// fetches the document adapter and checks that it is connected.
    /// </summary>
    public class BeamLoadTableDBHelper : PreTableDBHelper
    {
        ITabbedTableCtrl _FETable;
        public BeamLoadTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            :base(tableCtrl, aTabbedCtrl)
        {            
            // aTabbedCtrl must hold at least one control, with the FE control first, in the same
            // order as InnerTableSchema.
            _FETable = aTabbedCtrl[0];
        }

        /// <summary>
        /// Points the base helper's add, modify and delete command slots at the LBLD commands.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = gdbAdapter.D_CMD.LBLD_ADD;
            _D_CMD_MFD = gdbAdapter.D_CMD.LBLD_MFD;
            _D_CMD_MFS = gdbAdapter.D_CMD.LBLD_MFS;
            _D_CMD_DEL = gdbAdapter.D_CMD.LBLD_DEL;
        }

        /// <summary>
        /// Throws when the database is not connected. The Add, Modify and Del methods below return
        /// false in that case instead.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) throw new Exception("DB is not connected");
            uint[] keyList; 
            db.loadAdapter.GetLbldKeyList(out keyList);
            return keyList;
        }
        /// <summary>
        /// Collects the loads that sit on the currently selected elements. For example, selecting
        /// elements 3 and 7 gives the loads on 3 followed by the loads on 7. With no selection, the
        /// result is a list holding one empty array.
        /// </summary>
        protected override List<uint[]> GetSelectedKeyList()
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) throw new Exception("DB is not connected");
            uint[] aElemK = db.SelectControl.GetCurSelectKeyArray(GTS2D_adp.SelectType.ELEMENT);
            List<uint> keyList = new List<uint>(); 
            foreach (uint elemK in aElemK)
            {
                uint[] elemKeyList;
                db.loadAdapter.GetLbldKeyListOnElem(elemK, out elemKeyList);
                keyList.AddRange(elemKeyList);
            }
            // One key array for each inner table; there is only the FE table.
            List<uint[]> resultList = new List<uint[]>(1);
            resultList.Add(keyList.ToArray());
            return resultList;        
        }
        /// <summary>
        /// Re-reads one load and applies cmd to its FE grid row.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) throw new Exception("DB is not connected");

            T_LBLD_CS item = new T_LBLD_CS();
            // A key the database no longer resolves is skipped without touching the grid.
            if (db.loadAdapter.GetLbld(key, item) == false) return;
            _FETable.Update(key, cmd, _FETable.DBDataToDataRow(key, item));
        }

        /// <summary>
        /// Returns null rather than throwing when disconnected or when the key is not found.
        /// </summary>
        public override System.Data.DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return null;
            T_LBLD_CS item = new T_LBLD_CS();
            if (db.loadAdapter.GetLbld(Key, item) == false) return null;
            return table.DBDataToDataRow(Key, item);
        }
        /// <summary>
        /// Rejects anything that is not a T_LBLD_CS before touching the database. Key is filled
        /// only through AddLbld's out parameter.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            gdbAdapter.T_LBLD_CS data = DBData as gdbAdapter.T_LBLD_CS;
            if (data == null) return false;
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            
            return db.loadAdapter.AddLbld(data, out Key);
        }
        /// <summary>
        /// The whole batch is validated first. A length mismatch or any non-T_LBLD_CS element makes
        /// it return false before the database is contacted.
        /// </summary>
        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length) return false;
            T_LBLD_CS[] aData = new T_LBLD_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; i++)
            {
                aData[i] = aDBdata[i] as gdbAdapter.T_LBLD_CS;
                if (aData[i] == null) return false;
            }

            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            // aKey is passed by ref, so the caller sees any keys the adapter writes into it.
            return db.loadAdapter.AddLbld(aData, ref aKey);
        }
        /// <summary>
        /// Replaces the stored load at Key with DBData. Returns false when disconnected or when
        /// DBData is not a T_LBLD_CS.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            gdbAdapter.T_LBLD_CS data = DBData as gdbAdapter.T_LBLD_CS;
            if (data == null) return false;

            return db.loadAdapter.ModifyLbld(Key, data);
        }
        /// <summary>
        /// Converts every element first; a single element of the wrong type aborts the whole
        /// modification.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            T_LBLD_CS[] aData = new T_LBLD_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                aData[i] = aDBData[i] as gdbAdapter.T_LBLD_CS;
                if (aData[i] == null) return false;
            }

            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            return db.loadAdapter.ModifyLbld(aKey, aData);
        }
        /// <summary>
        /// Deletes by key and reports the adapter's result.
        /// </summary>
        public override bool DelDBDataFromDB(uint Key)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            return db.loadAdapter.DelLbld(Key);
        }
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            return db.loadAdapter.DelLbld(aKey);
        }
    }

    /// <summary>
    /// Grid control for the FE sub-table. It converts rows to and from T_LBLD_CS and sets per-cell
    /// styles that depend on the project module and on each row's load type.
    /// </summary>
    public class BeamLoadTableFECtrl : TabbedPreTableCtrl
    {
        /// <summary>
        /// Result of IsFlipModule. It stays null until the first call and is then reused for the
        /// life of this control.
        /// </summary>
        Boolean? _bFlipModeCache = null;
        
        public BeamLoadTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.MIDASGridPreComponent table)
            : base(tableCtrl, schema, table)
        {                      
        }
        #region DataTable <-> DB
        /// <summary>
        /// Unboxing casts require each cell to hold a value of its declared column type; a DBNull
        /// cell makes the cast throw.
        /// </summary>
        protected override object DataRowToDBdata(System.Data.DataRow dr)
        {
            T_LBLD_CS data = new T_LBLD_CS();

            data.LsetK = (UInt32)dr[BeamLoadFETableSchema.STR_LOAD_SET];
            data.ElemK = (UInt32)dr[BeamLoadFETableSchema.STR_ELEMENT];
            data.nForceMoment = (Int32)dr[BeamLoadFETableSchema.STR_LOAD_TYPE];
            data.nDistConcent = (Int32)dr[BeamLoadFETableSchema.STR_LOADING_TYPE];
            data.nDir = (Int32)dr[BeamLoadFETableSchema.STR_DIRECTION];
            data.bProj = (Boolean)dr[BeamLoadFETableSchema.STR_PROJECTION];
            data.x1 = (Double)dr[BeamLoadFETableSchema.STR_X1];
            data.x2 = (Double)dr[BeamLoadFETableSchema.STR_X2];
            data.w1 = (Double)dr[BeamLoadFETableSchema.STR_P1];
            data.w2 = (Double)dr[BeamLoadFETableSchema.STR_P2];
            // Every record written from the grid gets nValueOpt 0, whatever value the database
            // held before.
            data.nValueOpt = 0;
            return data;
        }
        /// <summary>
        /// Only aDBdata[0] is read. Returns null when it is not a T_LBLD_CS.
        /// </summary>
        public override System.Data.DataRow DBDataToDataRow(UInt32 Key, params object[] aDBdata)
        {
            gdbAdapter.T_LBLD_CS data = aDBdata[0] as gdbAdapter.T_LBLD_CS;
            if (data == null) return null;
            // NewRow creates a row with the table's schema but does not add it to _dt; the caller
            // decides where it goes.
            System.Data.DataRow dr = _dt.NewRow();
            dr[BeamLoadFETableSchema.STR_KEY] = Key;
            dr[BeamLoadFETableSchema.STR_LOAD_SET] = data.LsetK;
            dr[BeamLoadFETableSchema.STR_ELEMENT] = data.ElemK;
            dr[BeamLoadFETableSchema.STR_LOAD_TYPE] = data.nForceMoment;
            dr[BeamLoadFETableSchema.STR_LOADING_TYPE] = data.nDistConcent;
            dr[BeamLoadFETableSchema.STR_DIRECTION] = data.nDir;
            dr[BeamLoadFETableSchema.STR_PROJECTION] = data.bProj;
            dr[BeamLoadFETableSchema.STR_X1] = data.x1;
            dr[BeamLoadFETableSchema.STR_X2] = data.x2;
            dr[BeamLoadFETableSchema.STR_P1] = data.w1;
            dr[BeamLoadFETableSchema.STR_P2] = data.w2;
            return dr;
        }
        #endregion DataTable <-> DB

        /// <summary>
        /// The direction list depends on the load type, so a load type or direction edit repaints
        /// the grid to reapply the per-row styles below.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, String activeText)
        {
            if (colIndex == this.NameToModelColIndex(BeamLoadFETableSchema.STR_DIRECTION) ||
                colIndex == this.NameToModelColIndex(BeamLoadFETableSchema.STR_LOAD_TYPE))
            {
                this.GridManager.Refresh();
            }
        }
        /// <summary>
        /// Sets read-only, disabled and choice-list styles for data rows each time a cell is
        /// painted.
        /// </summary>
        protected override void OnPrepareViewStyleInfo(Syncfusion.Windows.Forms.Grid.GridPrepareViewStyleInfoEventArgs e)
        {
            // Hidden columns return early, skipping the base styling as well.
            if (this.GridManager.GetGridModel().HideCols[e.ColIndex])
                return;
            
            base.OnPrepareViewStyleInfo(e);
            // Rows below GetRowHeaderCount are headers and keep the base style.
            if (e.RowIndex >= this.GridManager.GetRowHeaderCount())
            {
                // In this module the load type, loading type, direction and projection columns are
                // locked.
                if (this.IsFlipModule())
                {
                    if (e.ColIndex == this.NameToModelColIndex(BeamLoadFETableSchema.STR_LOAD_TYPE) ||
                            e.ColIndex == this.NameToModelColIndex(BeamLoadFETableSchema.STR_LOADING_TYPE) ||
                            e.ColIndex == this.NameToModelColIndex(BeamLoadFETableSchema.STR_DIRECTION) ||
                            e.ColIndex == this.NameToModelColIndex(BeamLoadFETableSchema.STR_PROJECTION))
                    {
                        if (e.ColIndex == this.NameToModelColIndex(BeamLoadFETableSchema.STR_DIRECTION))
                        {
                            CTCtrlLbldDirection direCtrl = this._dicCTCtrl[BeamLoadFETableSchema.STR_DIRECTION] as CTCtrlLbldDirection;
                            if (direCtrl != null)
                            {
                                // A locked direction cell still shows its value through the force
                                // list.
                                e.Style.DataSource = direCtrl.DtForce;
                            }                        
                        }
                        this.SetStyleReadOnly(e.Style);
                        return;
                    }
                }

                // For example, a row whose load type is 1 (Moment) gets the moment list, so its
                // direction combo offers only Global Y.
                if (e.ColIndex == this.NameToModelColIndex(BeamLoadFETableSchema.STR_DIRECTION))
                {                    
                    Object o = this.GridManager.GetDataValue(e.RowIndex, BeamLoadFETableSchema.STR_LOAD_TYPE);
                    // A row without a valid load type has its direction cell disabled rather than
                    // given a list.
                    if (o == System.DBNull.Value || !(o is Int32))
                    {
                        this.SetStyleDisable(e.Style);
                        return;
                    }
                    int type = (Int32)o;
                    CTCtrlLbldDirection direCtrl = this._dicCTCtrl[BeamLoadFETableSchema.STR_DIRECTION] as CTCtrlLbldDirection;
                    // A load type other than V_FORCE or V_MOMENT leaves DataSource as the base
                    // styling set it.
                    if (type == CTCtrlLbldLoadType.V_FORCE)
                    {
                        e.Style.DataSource = direCtrl.DtForce;
                    }
                    else if (type == CTCtrlLbldLoadType.V_MOMENT)
                    {
                        e.Style.DataSource = direCtrl.DtMoment;
                    }
                }
            }
        }
        /// <summary>
        /// True only when the connected project is GENERAL and its module is SPC.
        /// </summary>
        bool IsFlipModule()
        {
            if (this._bFlipModeCache != null)
                return this._bFlipModeCache.Value;
            bool bFlip = false;
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (db.isConnectDB())
            {
                uint projType = 0, moduleType = 0;
                if (db.mainAdapter.GetCurProjModule(ref projType, ref moduleType))
                {
                    bFlip = projType == (uint)GTS2D_adp.ProjectType.GENERAL
                        && moduleType == (uint)GTS2D_adp.ModuleType.SPC;
                }
            }
            // A false result is cached too, including one produced while the database was not
            // connected or the module lookup failed.
            this._bFlipModeCache = bFlip;
            return bFlip;
        }
    }
    
    /// <summary>
    /// Load-type combo: value 0 means Force and 1 means Moment. The captions are fixed literals,
    /// not TM._LS lookups.
    /// </summary>
    public class CTCtrlLbldLoadType : CellTypeCtrl
    {
        public static readonly int V_FORCE = 0;
        public static readonly int V_MOMENT = 1;
        public static readonly String D_FORCE = "Force";
        public static readonly String D_MOMENT = "Moment";
       

        /// <summary>
        /// Factory passed to PreColumnSchema; it builds the control around the cell style the grid
        /// supplies.
        /// </summary>
        public static CTCtrlLbldLoadType CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlLbldLoadType(style);
        }
        public CTCtrlLbldLoadType(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
            : base(style)
        {
        }

        /// <summary>
        /// ExclusiveChoiceList restricts the cell to entries of the list. The stored value comes
        /// from the Int32 column and the text from the String column.
        /// </summary>
        public override void Initialize()
        {
            this._style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            this._style.ExclusiveChoiceList = true;
            this._style.ValueMember = DataTableHelper.ValueMember;
            this._style.DisplayMember = DataTableHelper.DisplayMember;
            this._style.DataSource = GetDataTable();
        }
        private System.Data.DataTable GetDataTable()
        {
            System.Data.DataTable dt = this.GetEmptyDataTable(typeof(Int32), typeof(String));
            dt.Rows.Add(V_FORCE, D_FORCE);
            dt.Rows.Add(V_MOMENT, D_MOMENT);            
            return dt;
        }
    }
    /// <summary>
    /// Loading-type combo: value 0 means Distributed and 1 means Concentrated, with fixed literal
    /// captions.
    /// </summary>
    public class CTCtrlLbldLoadingType : CellTypeCtrl
    {
        public static readonly int V_DISTRIBUTED = 0;
        public static readonly int V_CONCENTRATED = 1;

        public static readonly String D_DISTRIBUTED = "Distributed";
        public static readonly String D_CONCENTRATED = "Concentrated";

        public static CTCtrlLbldLoadingType CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlLbldLoadingType(style);
        }
        public CTCtrlLbldLoadingType(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
            : base(style)
        {
        }

        /// <summary>
        /// Same combo setup as the load-type cell, with its own two-row list.
        /// </summary>
        public override void Initialize()
        {
            this._style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            this._style.ExclusiveChoiceList = true;
            this._style.ValueMember = DataTableHelper.ValueMember;
            this._style.DisplayMember = DataTableHelper.DisplayMember;
            this._style.DataSource = GetDataTable();
        }
        private System.Data.DataTable GetDataTable()
        {
            System.Data.DataTable dt = this.GetEmptyDataTable(typeof(Int32), typeof(String));
            dt.Rows.Add(V_DISTRIBUTED, D_DISTRIBUTED);
            dt.Rows.Add(V_CONCENTRATED, D_CONCENTRATED);

            return dt;
        }
    }

    /// <summary>
    /// Direction combo with two lists: force directions 0–3 and a moment list whose only entry is
    /// Global Y. Global Y and Global X both store 0, so a stored 0 shows as Global X or Global Y
    /// depending on which list the cell is bound to.
    /// </summary>
    public class CTCtrlLbldDirection : CellTypeCtrl
    {        
        public static readonly int V_GLOBAL_Y = 0;
        public static readonly int V_GLOBAL_X = 0;
        public static readonly int V_GLOBAL_Z = 1;
        public static readonly int V_LOCAL_X = 2;
        public static readonly int V_LOCAL_Z = 3;

        public static readonly String D_GLOBAL_Y = TM._LS("IDS_GLOBAL_Y");
        public static readonly String D_GLOBAL_X = TM._LS("IDS_GLOBAL_X");
        public static readonly String D_GLOBAL_Z = TM._LS("IDS_GLOBAL_Z");
        public static readonly String D_LOCAL_X = TM._LS("IDS_LOCAL_X");
        public static readonly String D_LOCAL_Z = TM._LS("IDS_LOCAL_Z");

        /// <summary>
        /// Built in Initialize and chosen per cell by BeamLoadTableFECtrl.OnPrepareViewStyleInfo.
        /// </summary>
        System.Data.DataTable dtForce;
        System.Data.DataTable dtMoment;

        public System.Data.DataTable DtForce { get { return this.dtForce; } }
        public System.Data.DataTable DtMoment { get { return this.dtMoment; } }

        public static CTCtrlLbldDirection CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlLbldDirection(style);
        }
        public CTCtrlLbldDirection(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
            : base(style)
        {
           
        }

        /// <summary>
        /// Unlike the other cell types, no DataSource is set here; each direction cell gets DtForce
        /// or DtMoment when it is painted.
        /// </summary>
        public override void Initialize()
        {
            this._style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            this._style.ExclusiveChoiceList = true;
            this._style.ValueMember = DataTableHelper.ValueMember;
            this._style.DisplayMember = DataTableHelper.DisplayMember;
            this.dtForce = GetDataTableForce();
            this.dtMoment = GetDataTableMoment();
        }
        private System.Data.DataTable GetDataTableForce()
        {
            System.Data.DataTable dt = this.GetEmptyDataTable(typeof(Int32), typeof(String));
            dt.Rows.Add(V_GLOBAL_X, D_GLOBAL_X);
            dt.Rows.Add(V_GLOBAL_Z, D_GLOBAL_Z);
            dt.Rows.Add(V_LOCAL_X, D_LOCAL_X);
            dt.Rows.Add(V_LOCAL_Z, D_LOCAL_Z);
            return dt;
        }
        private System.Data.DataTable GetDataTableMoment()
        {
            System.Data.DataTable dt = this.GetEmptyDataTable(typeof(Int32), typeof(String));
            dt.Rows.Add(V_GLOBAL_Y, D_GLOBAL_Y);
            return dt;
        }
    }
    
    
}
