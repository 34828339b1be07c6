/*
 * Edits named output selections. Node output sets and element output sets are stored through the
 * stage adapter; time history result functions for a single node are stored through the dynamic
 * adapter. OutSetForm holds what the two set dialogs share: a multi-select pick button and two
 * choice combos whose items each subclass passes to the base constructor. Picked and ShowPicked
 * move the picked keys between button and record. Each dialog overrides the DynaListForm hooks:
 * GetKeys and GetName list records, RecordToDlg fills the controls, DlgToRecord validates and then
 * adds for key 0 or modifies otherwise, and DeleteRecord removes a record. All three clear the
 * pick button's selection as the form closes.
 */
using System;
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_dyna
{
    /// <summary>
    /// Base of the output set dialogs: a named set of picked objects (nodes or elements) and two
    /// choices of what is written for them.
    /// </summary>
    public abstract class OutSetForm : DynaListForm
    {
        /// <summary>
        /// Picks objects of the type given to the constructor, several at a time.
        /// </summary>
        protected readonly SelectButton btnSelect = new SelectButton();
        protected readonly KeyComboBox cmbFirst = new KeyComboBox();
        protected readonly KeyComboBox cmbSecond = new KeyComboBox();

        /// <summary>
        /// Both item arrays need at least one entry, since index 0 is selected at once; that first
        /// item is the default choice.
        /// </summary>
        protected OutSetForm(SelectType type, string firstLabel, KeyItem[] first, string secondLabel, KeyItem[] second)
        {
            btnSelect.SelectType = type;
            btnSelect.MultiSelectionMode = true;
            btnSelect.Height = 23;
            AddRow(TM._LS("IDS_SELECT"), btnSelect);
            cmbFirst.Items.AddRange(first);
            cmbFirst.SelectedIndex = 0;
            AddRow(firstLabel, cmbFirst);
            cmbSecond.Items.AddRange(second);
            cmbSecond.SelectedIndex = 0;
            AddRow(secondLabel, cmbSecond);
        }

        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            btnSelect.OrgText = TM._LS("IDS_SELECT");
        }

        /// <summary>The picked keys; false (after a message) when nothing is picked.</summary>
        protected bool Picked(out List<uint> keys)
        {
            // A null or empty pick shows an error and returns false, leaving keys as whatever the
            // button returned.
            keys = btnSelect.GetSelectedKeyList();
            if (keys == null || keys.Count == 0)
            {
                Error(TM._LS("IDS_CMD_ERR_SELECT_OBJ"));
                return false;
            }
            // The record gets a new list rather than the one the button returned, so record and
            // button never share one list object.
            keys = new List<uint>(keys);
            return true;
        }

        /// <summary>
        /// Also hands the button a copy, so the record's list is never the one the button holds.
        /// </summary>
        protected void ShowPicked(List<uint> keys) { btnSelect.SetSelectedKeyList(new List<uint>(keys)); }

        protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
        {
            // Clears the button's selection before the base close handling runs.
            btnSelect.DeselectSelectedKeys();
            base.OnFormClosed(e);
        }
    }

    /// <summary>Node output sets (T_NOUT_CS): nodes, the result (displacement, velocity, acceleration,
    /// pore pressure) and its component.</summary>
    public class NodeOutSetForm : OutSetForm
    {
        /// <summary>
        /// The result keys are D_NOUT_TYPE values and the component keys D_NOUT_CMP values, stored
        /// in nType and nComp unchanged; displacement and X are the defaults.
        /// </summary>
        public NodeOutSetForm()
            : base(SelectType.NODE,
                TM._LS("IDS_RESULT"), new KeyItem[] {
                    new KeyItem((uint)D_NOUT_TYPE._DISP, TM._LS("IDS_DISPLACEMENT")),
                    new KeyItem((uint)D_NOUT_TYPE._VELO, TM._LS("IDS_VELOCITY")),
                    new KeyItem((uint)D_NOUT_TYPE._ACCL, TM._LS("IDS_ACCELERATION")),
                    new KeyItem((uint)D_NOUT_TYPE._HYPR, TM._LS("IDS_FLIP_PORE_WATER_PRESSURE")) },
                TM._LS("IDS_COMPONENT"), new KeyItem[] {
                    new KeyItem((uint)D_NOUT_CMP._X, "X"), new KeyItem((uint)D_NOUT_CMP._Z, "Z"), new KeyItem((uint)D_NOUT_CMP._R, "R") })
        {
        }

        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            Text = TM._LS("IDS_CMD_NODEOUTSET");
        }

        protected override uint[] GetKeys(DBAdapter db)
        {
            uint[] keys;
            // Output sets are kept by the stage adapter, not the dynamic one.
            db.stagAdapter.GetNoutKeyList(out keys);
            return keys;
        }

        protected override string GetName(DBAdapter db, uint key)
        {
            T_NOUT_CS d = new T_NOUT_CS();
            return db.stagAdapter.GetNout(key, d) ? d.strName : string.Empty;
        }

        protected override void RecordToDlg(DBAdapter db, uint key)
        {
            T_NOUT_CS d = new T_NOUT_CS();
            // On a failed read the previous selection and choices stay on screen.
            if (!db.stagAdapter.GetNout(key, d)) return;
            // The picked nodes are shown on the button, and the two combos take the stored type
            // and component keys.
            ShowPicked(d.aNodeK);
            cmbFirst.SelectedKey = d.nType;
            cmbSecond.SelectedKey = d.nComp;
        }

        protected override bool DlgToRecord(DBAdapter db, uint key, string name, ref uint newKey)
        {
            List<uint> nodes;
            // Nothing is saved unless at least one node is picked.
            if (!Picked(out nodes)) return false;
            T_NOUT_CS d = new T_NOUT_CS();
            d.strName = name;
            d.aNodeK = nodes;
            d.nType = cmbFirst.SelectedKey;
            d.nComp = cmbSecond.SelectedKey;
            if (key == 0) return db.stagAdapter.AddNout(d, ref newKey);
            return db.stagAdapter.ModifyNout(key, d);
        }

        protected override bool DeleteRecord(DBAdapter db, uint key) { return db.stagAdapter.DelNout(key); }
    }

    /// <summary>Element output sets (T_EOUT_CS): elements, their element model and whether the time
    /// history or the final result is written.</summary>
    public class ElemOutsetForm : OutSetForm
    {
        /// <summary>
        /// Ten element models and two output items are offered; the first of each, LPLANE and time
        /// history, is the default.
        /// </summary>
        public ElemOutsetForm()
            : base(SelectType.ELEMENT,
                TM._LS("IDS_ELEMENT_TYPE"), new KeyItem[] {
                    new KeyItem((uint)D_EOUT_ELTYP._LPLANE, TM._LS("IDS_FLIP_LPLANE")),
                    new KeyItem((uint)D_EOUT_ELTYP._MSPRING, TM._LS("IDS_FLIP_MSPRING")),
                    new KeyItem((uint)D_EOUT_ELTYP._FLUID, TM._LS("IDS_FLIP_FLUID")),
                    new KeyItem((uint)D_EOUT_ELTYP._BEAM, TM._LS("IDS_SWX_FLIP_SPRO_BEAM")),
                    new KeyItem((uint)D_EOUT_ELTYP._LSPRING, TM._LS("IDS_FLIP_LSPRING")),
                    new KeyItem((uint)D_EOUT_ELTYP._NSPRING, TM._LS("IDS_FLIP_NSPRING")),
                    new KeyItem((uint)D_EOUT_ELTYP._GPILE, TM._LS("IDS_FLIP_GPILE")),
                    new KeyItem((uint)D_EOUT_ELTYP._JOINT, TM._LS("IDS_JOINT_ELEM")),
                    new KeyItem((uint)D_EOUT_ELTYP._CTGLASS, TM._LS("IDS_FLIP_CTGLASS")),
                    new KeyItem((uint)D_EOUT_ELTYP._JNSPR, TM._LS("IDS_FLIP_JNSPR")) },
                TM._LS("IDS_OUTPUT_ITEM"), new KeyItem[] {
                    new KeyItem((uint)D_EOUT_TYPE._TIME, TM._LS("IDS_TIME_HISTORY")),
                    new KeyItem((uint)D_EOUT_TYPE._RSLT, TM._LS("IDS_RESULT")) })
        {
        }

        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            Text = TM._LS("IDS_CMD_ELEMENTOUTSET");
        }

        protected override uint[] GetKeys(DBAdapter db)
        {
            uint[] keys;
            db.stagAdapter.GetEoutKeyList(out keys);
            return keys;
        }

        protected override string GetName(DBAdapter db, uint key)
        {
            T_EOUT_CS d = new T_EOUT_CS();
            return db.stagAdapter.GetEout(key, d) ? d.strName : string.Empty;
        }

        protected override void RecordToDlg(DBAdapter db, uint key)
        {
            T_EOUT_CS d = new T_EOUT_CS();
            if (!db.stagAdapter.GetEout(key, d)) return;
            // The elements, element type and output item are restored the same way as in node
            // output sets.
            ShowPicked(d.aElemK);
            cmbFirst.SelectedKey = d.nElemType;
            cmbSecond.SelectedKey = d.nType;
        }

        protected override bool DlgToRecord(DBAdapter db, uint key, string name, ref uint newKey)
        {
            List<uint> elems;
            // At least one element must be picked before saving.
            if (!Picked(out elems)) return false;
            T_EOUT_CS d = new T_EOUT_CS();
            d.strName = name;
            d.aElemK = elems;
            d.nElemType = cmbFirst.SelectedKey;
            d.nType = cmbSecond.SelectedKey;
            if (key == 0) return db.stagAdapter.AddEout(d, ref newKey);
            return db.stagAdapter.ModifyEout(key, d);
        }

        protected override bool DeleteRecord(DBAdapter db, uint key) { return db.stagAdapter.DelEout(key); }
    }

    /// <summary>
    /// Time history result functions (T_THRF_CS): a node's displacement, velocity or acceleration
    /// component over time, as THRESULTGRAPH plots them.
    /// </summary>
    public class THResultFuncForm : DynaListForm
    {
        readonly SelectButton btnNode = new SelectButton();
        readonly UnitText txtNode;
        readonly KeyComboBox cmbType = new KeyComboBox();
        readonly KeyComboBox cmbComp = new KeyComboBox();

        public THResultFuncForm()
        {
            btnNode.SelectType = SelectType.NODE;
            // Single selection: one node per function.
            btnNode.MultiSelectionMode = false;
            btnNode.Height = 23;
            AddRow(TM._LS("IDS_SELECT_NODE"), btnNode);
            txtNode = AddRow(TM._LS("IDS_NODE"), NewNumber());
            txtNode.valueTypeDouble = false;
            // Picking a node copies the first selected key into the node field. The field can also
            // be typed into, and its value is what gets saved.
            btnNode.SelectedKeyListChanged += (s, e) =>
            {
                List<uint> k = btnNode.GetSelectedKeyList();
                if (k != null && k.Count > 0) txtNode.SetValue(k[0]);
            };
            // Only displacement, velocity and acceleration with X or Z are offered, fewer than
            // node output sets allow (no pore pressure, no R).
            cmbType.Items.AddRange(new KeyItem[] {
                new KeyItem((uint)D_NOUT_TYPE._DISP, TM._LS("IDS_DISPLACEMENT")),
                new KeyItem((uint)D_NOUT_TYPE._VELO, TM._LS("IDS_VELOCITY")),
                new KeyItem((uint)D_NOUT_TYPE._ACCL, TM._LS("IDS_ACCELERATION")) });
            cmbType.SelectedIndex = 0;
            AddRow(TM._LS("IDS_RESULT"), cmbType);
            cmbComp.Items.AddRange(new KeyItem[] { new KeyItem((uint)D_NOUT_CMP._X, "X"), new KeyItem((uint)D_NOUT_CMP._Z, "Z") });
            cmbComp.SelectedIndex = 0;
            AddRow(TM._LS("IDS_COMPONENT"), cmbComp);
        }

        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            btnNode.OrgText = TM._LS("IDS_SELECT_NODE");
            Text = TM._LS("IDS_CMD_THRESULTFUNCTION");
        }

        protected override uint[] GetKeys(DBAdapter db)
        {
            uint[] keys;
            db.dynaAdapter.GetThrfKeyList(out keys);
            return keys;
        }

        protected override string GetName(DBAdapter db, uint key)
        {
            T_THRF_CS d = new T_THRF_CS();
            return db.dynaAdapter.GetThrf(key, d) ? d.strName : string.Empty;
        }

        protected override void RecordToDlg(DBAdapter db, uint key)
        {
            T_THRF_CS d = new T_THRF_CS();
            if (!db.dynaAdapter.GetThrf(key, d)) return;
            // Only the node field is filled; the pick button's selection is not set from the
            // record.
            txtNode.SetValue(d.NodeK);
            cmbType.SelectedKey = d.nType;
            cmbComp.SelectedKey = d.nComp;
        }

        protected override bool DlgToRecord(DBAdapter db, uint key, string name, ref uint newKey)
        {
            T_THRF_CS d = new T_THRF_CS();
            d.strName = name;
            // Negative entries clamp to 0 before the unsigned cast, so typing -3 stores 0 and is
            // rejected below.
            d.NodeK = (uint)Math.Max(0, txtNode.GetValue());
            d.nType = cmbType.SelectedKey;
            d.nComp = cmbComp.SelectedKey;
            // The node must exist in the mesh. Either 0, or a number such as 12 with no mesh node
            // 12, gives the select-node error and nothing is saved.
            if (d.NodeK == 0 || !db.meshAdapter.GetNode(d.NodeK, new T_NODE_CS()))
            {
                Error(TM._LS("IDS_CMD_ERR_SELECT_NODE"));
                return false;
            }
            if (key == 0) return db.dynaAdapter.AddThrf(d, ref newKey);
            return db.dynaAdapter.ModifyThrf(key, d);
        }

        protected override bool DeleteRecord(DBAdapter db, uint key) { return db.dynaAdapter.DelThrf(key); }

        protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
        {
            // Clears the node pick as the form closes, before the base handling.
            btnNode.DeselectSelectedKeys();
            base.OnFormClosed(e);
        }
    }
}
