/*
 * Builds the review boundary table and moves its rows to and from the database.
 * CreateReviewBoundaryTable makes the shared control with an FE tab and a Geom tab, plus a DB
 * helper that holds both tabs. The helper reads each record through bndrAdapter into a
 * ReviewBoundaryItem and offers it to every tab. Each tab turns the item into a row only when the
 * object type is its own: mesh node for FE, any other type for Geom. A record therefore shows in
 * one tab. Edits go the other way: a tab turns a row into an item, and the helper writes it with
 * AddRebn, ModifyRebn or DelRebn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_tb
{
    public static partial class TableCommands
    {
        /// <summary>
        /// The control is built first because each tab takes its grid from it. The tabs go to the
        /// helper in the order FE, Geom, which is the same order in which GetSelectedKeyList
        /// returns its two key arrays.
        /// </summary>
        static partial void CreateReviewBoundaryTable(ref PreTableCtrl ctrl, ref PreTableDBHelper helper)
        {
            ReviewBoundaryTableSchema schema = ReviewBoundaryTableSchema.GetInstance();
            ctrl = new PreTableCtrl(schema);
            ITabbedTableCtrl fe = new ReviewBoundaryTableFECtrl(ctrl, schema.InnerTableSchema[ReviewBoundaryTableSchema.ID_FE], ctrl.GetGrid(ReviewBoundaryTableSchema.ID_FE));
            ITabbedTableCtrl geom = new ReviewBoundaryTableGeomCtrl(ctrl, schema.InnerTableSchema[ReviewBoundaryTableSchema.ID_GEOM], ctrl.GetGrid(ReviewBoundaryTableSchema.ID_GEOM));
            helper = new ReviewBoundaryTableDBHelper(ctrl, new ITabbedTableCtrl[] { fe, geom });
        }
    }

    /// <summary>A review boundary as the table writes it: the record and the object it lies on.</summary>
    public class ReviewBoundaryItem
    {
        /// <summary>
        /// Created together with the item so that GetRebn has a record to fill.
        /// </summary>
        public T_REBN_CS Data = new T_REBN_CS();
        /// <summary>
        /// Key of the node, point or curve the boundary lies on; Data.nObjectType tells which kind
        /// it is.
        /// </summary>
        public uint ObjK;
    }

    /// <summary>
    /// Reads and writes the review boundaries (bndrAdapter *Rebn). Those on mesh nodes are listed in
    /// the FE tab, those on geometry points and curves in the Geom tab.
    /// </summary>
    public class ReviewBoundaryTableDBHelper : PreTableDBHelper
    {
        public ReviewBoundaryTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
        }

        /// <summary>
        /// REBN_CMD is a static field, not a constant, so all four codes take whatever value it
        /// holds when this runs.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            // one code announces every change of a review boundary
            _D_CMD_ADD = _D_CMD_MFD = _D_CMD_MFS = _D_CMD_DEL = D_CMD.REBN_CMD;
        }

        /// <summary>
        /// Throws instead of returning empty, so the key list methods stop on a closed project; the
        /// per-record methods below return null or false instead.
        /// </summary>
        static DBAdapter Connected()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) throw new Exception("DB is not connected");
            return db;
        }

        protected override uint[] GetKeyList()
        {
            uint[] keys;
            Connected().bndrAdapter.GetRebnKeyList(out keys);
            return keys;
        }

        /// <summary>
        /// Reads every review boundary and sorts those on selected objects by tab. A boundary on a
        /// mesh node counts when its node is selected, and one on a curve counts when the curve is
        /// selected. Any other type is looked up among the selected points. For example, with curve
        /// 7 selected, a record of type V_CURV with ObjK 7 goes into the Geom array.
        /// </summary>
        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter db = Connected();
            HashSet<uint> nodes = new HashSet<uint>(db.SelectControl.GetCurSelectKeyArray(SelectType.NODE));
            HashSet<uint> points = new HashSet<uint>(db.SelectControl.GetCurSelectKeyArray(SelectType.POINT));
            HashSet<uint> curves = new HashSet<uint>(db.SelectControl.GetCurSelectKeyArray(SelectType.CURVE));
            List<uint> fe = new List<uint>(), geom = new List<uint>();
            T_REBN_CS d = new T_REBN_CS();
            foreach (uint k in GetKeyList())
            {
                uint objK = 0;
                // A key whose record cannot be read is left out of both arrays.
                if (!db.bndrAdapter.GetRebn(k, d, ref objK)) continue;
                if (d.nObjectType == CTCtrlNodeCurvObjectType.V_FE_NODE) { if (nodes.Contains(objK)) fe.Add(k); }
                else if (d.nObjectType == CTCtrlNodeCurvObjectType.V_CURV ? curves.Contains(objK) : points.Contains(objK)) geom.Add(k);
            }
            return new List<uint[]> { fe.ToArray(), geom.ToArray() };
        }

        /// <summary>
        /// Each tab is offered the same key. GetDataRow yields null for the tab that does not hold
        /// the record's object type, and for both tabs when the read fails.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            foreach (ITabbedTableCtrl t in _aTabbedCtrl) t.Update(key, cmd, GetDataRow(key, t));
        }

        /// <summary>
        /// Returns null on a closed project or an unreadable key rather than throwing.
        /// </summary>
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return null;
            ReviewBoundaryItem item = new ReviewBoundaryItem();
            if (!db.bndrAdapter.GetRebn(Key, item.Data, ref item.ObjK)) return null;
            return table.DBDataToDataRow(Key, item);
        }

        /// <summary>
        /// AddRebn does not report the new key, so the key is found as one present in the list
        /// after the call but not before; if several appear, the last in the list wins. The
        /// boundary set must exist, because its name is read first and passed to AddRebn. The
        /// result is true only when Key ends nonzero.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            ReviewBoundaryItem item = DBData as ReviewBoundaryItem;
            DBAdapter db = DBAdapter.GetDocPoint();
            if (item == null || !db.isConnectDB()) return false;
            T_BSET_CS bset = new T_BSET_CS();
            if (!db.bndrAdapter.GetBset(item.Data.BsetK, bset)) return false;
            uint[] before;
            db.bndrAdapter.GetRebnKeyList(out before);
            if (!db.bndrAdapter.AddRebn(new List<uint> { item.ObjK }, item.Data, bset.strName)) return false;
            uint[] after;
            db.bndrAdapter.GetRebnKeyList(out after);
            HashSet<uint> old = new HashSet<uint>(before);
            foreach (uint k in after) if (!old.Contains(k)) Key = k;
            return Key != 0;
        }

        /// <summary>
        /// Stops at the first failure: items added before it stay in the database, and the later
        /// keys are not set.
        /// </summary>
        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length) return false;
            for (int i = 0; i < aDBdata.Length; i++)
                if (!AddDBDataToDB(ref aKey[i], aDBdata[i])) return false;
            return true;
        }

        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            ReviewBoundaryItem item = DBData as ReviewBoundaryItem;
            DBAdapter db = DBAdapter.GetDocPoint();
            if (item == null || !db.isConnectDB()) return false;
            return db.bndrAdapter.ModifyRebn(Key, item.ObjK, item.Data);
        }

        /// <summary>
        /// The single-item overload does not read PreKey, so each key is passed for it as well. The
        /// non-short-circuit &amp;= tries every item even after one fails.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            if (aKey.Length != aDBData.Length) return false;
            bool ok = true;
            for (int i = 0; i < aKey.Length; i++) ok &= ModifyDBDataOnDB(aKey[i], aKey[i], aDBData[i]);
            return ok;
        }

        /// <summary>
        /// The &amp;&amp; skips DelRebn on a closed project and returns false.
        /// </summary>
        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            return db.isConnectDB() && db.bndrAdapter.DelRebn(Key);
        }

        /// <summary>
        /// Tries every key; the result is false if any deletion failed.
        /// </summary>
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            bool ok = true;
            foreach (uint k in aKey) ok &= DelDBDataFromDB(k);
            return ok;
        }
    }

    /// <summary>Review boundaries on mesh nodes.</summary>
    public class ReviewBoundaryTableFECtrl : TabbedPreTableCtrl
    {
        public ReviewBoundaryTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.MIDASGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        /// <summary>
        /// The unboxing casts need the columns to hold exactly UInt32 values; any other boxed type
        /// throws InvalidCastException. The object type is always set to mesh node here.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            ReviewBoundaryItem item = new ReviewBoundaryItem();
            item.Data.BsetK = (UInt32)dr[ReviewBoundaryFETableSchema.STR_BOUNDARY_SET];
            item.Data.nObjectType = CTCtrlNodeCurvObjectType.V_FE_NODE;
            item.ObjK = (UInt32)dr[ReviewBoundaryFETableSchema.STR_NODE];
            return item;
        }

        /// <summary>
        /// Only aDBdata[0] is read. A record that is not on a mesh node gives null, which keeps it
        /// out of this tab.
        /// </summary>
        public override DataRow DBDataToDataRow(UInt32 Key, params object[] aDBdata)
        {
            ReviewBoundaryItem item = aDBdata[0] as ReviewBoundaryItem;
            if (item == null || item.Data.nObjectType != CTCtrlNodeCurvObjectType.V_FE_NODE) return null;
            DataRow dr = _dt.NewRow();
            dr[ReviewBoundaryFETableSchema.STR_KEY] = Key;
            dr[ReviewBoundaryFETableSchema.STR_BOUNDARY_SET] = item.Data.BsetK;
            dr[ReviewBoundaryFETableSchema.STR_NODE] = item.ObjK;
            return dr;
        }
    }

    /// <summary>Review boundaries on geometry points and curves (the object type is not changed here).</summary>
    public class ReviewBoundaryTableGeomCtrl : TabbedPreTableCtrl
    {
        public ReviewBoundaryTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.MIDASGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        /// <summary>
        /// Unlike the FE tab, the object type is taken from the row, and its column must hold an
        /// Int32.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            ReviewBoundaryItem item = new ReviewBoundaryItem();
            item.Data.BsetK = (UInt32)dr[ReviewBoundaryGeomTableSchema.STR_BOUNDARY_SET];
            item.Data.nObjectType = (Int32)dr[ReviewBoundaryGeomTableSchema.STR_OBJECT_TYPE];
            item.ObjK = (UInt32)dr[ReviewBoundaryGeomTableSchema.STR_ID];
            return item;
        }

        /// <summary>
        /// Mirror of the FE tab's test: a record on a mesh node gives null here, and every other
        /// object type is listed.
        /// </summary>
        public override DataRow DBDataToDataRow(UInt32 Key, params object[] aDBdata)
        {
            ReviewBoundaryItem item = aDBdata[0] as ReviewBoundaryItem;
            if (item == null || item.Data.nObjectType == CTCtrlNodeCurvObjectType.V_FE_NODE) return null;
            DataRow dr = _dt.NewRow();
            dr[ReviewBoundaryGeomTableSchema.STR_KEY] = Key;
            dr[ReviewBoundaryGeomTableSchema.STR_BOUNDARY_SET] = item.Data.BsetK;
            dr[ReviewBoundaryGeomTableSchema.STR_OBJECT_TYPE] = item.Data.nObjectType;
            dr[ReviewBoundaryGeomTableSchema.STR_ID] = item.ObjK;
            return dr;
        }
    }
}
