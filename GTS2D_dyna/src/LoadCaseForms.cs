/*
 * Supplies combo box lists of dynamic records, and the two dialogs that edit response spectrum and
 * time history load cases. DynaLists turns adapter key lists into KeyItem lists of key and name.
 * RSLoadSetForm uses its spectrum function list; THLoadSetForm uses its load case list, which the
 * ground acceleration forms use as well. Both forms override the DynaListForm hooks in the same
 * shape: GetKeys lists records, GetName and RecordToDlg read one, and ShowCase copies it into the
 * controls. DlgToRecord checks the controls, then adds the record for key 0 or modifies it
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_dyna
{
    /// <summary>Lists of dynamic model records for the combo boxes of the dialogs.</summary>
    public static class DynaLists
    {
        public static List<KeyItem> Spfc(DBAdapter db)
        {
            List<KeyItem> r = new List<KeyItem>();
            uint[] keys;
            db.dynaAdapter.GetSpfcKeyList(out keys);
            T_SPFC_CS d = new T_SPFC_CS();
            // One record object is reused for every key; its name is copied into a KeyItem at
            // once, and keys that fail to read are skipped.
            foreach (uint k in keys) if (db.dynaAdapter.GetSpfc(k, d)) r.Add(new KeyItem(k, d.strName));
            return r;
        }

        /// <summary>Time history functions of one analysis (0 dynamic, else METHOD_TYPE).</summary>
        public static List<KeyItem> Thfc(DBAdapter db, int analType)
        {
            List<KeyItem> r = new List<KeyItem>();
            uint[] keys;
            db.dynaAdapter.GetThfcKeyList(out keys);
            T_THFC_CS d = new T_THFC_CS();
            // Only functions whose nAnalType matches are kept, so a caller passing 0 sees the
            // dynamic ones and one passing a METHOD_TYPE value sees that method's.
            foreach (uint k in keys) if (db.dynaAdapter.GetThfc(k, d) && d.nAnalType == analType) r.Add(new KeyItem(k, d.strName));
            return r;
        }

        /// <summary>Time history load cases of every analysis type.</summary>
        public static List<KeyItem> Thlc(DBAdapter db)
        {
            List<KeyItem> r = new List<KeyItem>();
            T_THLC_CS d = new T_THLC_CS();
            // The two type queries are merged into one list and then sorted by key, so the types
            // interleave: DYNL keys 3 and 5 with WAVE key 4 come out as 3, 4, 5.
            foreach (int type in new int[] { (int)D_ANLD_LC_TYPE.DYNL, (int)D_ANLD_LC_TYPE.WAVE })
            {
                uint[] keys;
                db.dynaAdapter.GetThlcKeyListByAnalType(type, out keys);
                foreach (uint k in keys) if (db.dynaAdapter.GetThlc(k, d)) r.Add(new KeyItem(k, d.strName));
            }
            r.Sort((a, b) => a.Key.CompareTo(b.Key));
            return r;
        }
    }

    /// <summary>
    /// Response spectrum load cases (T_SPLC_CS): a spectrum function applied in one direction with
    /// a scale factor, the modes combined by SRSS or CQC.
    /// </summary>
    public class RSLoadSetForm : DynaListForm
    {
        readonly TextBox txtDesc = new TextBox();
        readonly KeyComboBox cmbFunc = new KeyComboBox();
        /// <summary>
        /// Direction and mode combination keep the keys NewChoice gives their choices, cast to and
        /// from the record's int fields unchanged.
        /// </summary>
        readonly KeyComboBox cmbDir;
        readonly UnitText txtScale;
        readonly KeyComboBox cmbModeComb;

        public RSLoadSetForm()
        {
            AddRow(TM._LS("IDS_DESCRIPTION"), txtDesc);
            AddRow(TM._LS("IDS_FUNCTION"), cmbFunc);
            cmbDir = AddRow(TM._LS("IDS_DIRECTION"), NewChoice("X", "Z"));
            txtScale = AddRow(TM._LS("IDS_SCALE_FACTOR"), NewNumber());
            cmbModeComb = AddRow(TM._LS("IDS_MODE_COMBINATION"), NewChoice("SRSS", "CQC"));
        }

        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            Text = TM._LS("IDS_CMD_RSLOADSET");
        }

        public override void InitCtrls()
        {
            DBAdapter db = Connected();
            // Without a connection the function list stays empty, and saving then fails the
            // function check.
            if (db != null) cmbFunc.Fill(DynaLists.Spfc(db), false);
        }

        protected override uint[] GetKeys(DBAdapter db)
        {
            uint[] keys;
            db.dynaAdapter.GetSplcKeyList(out keys);
            return keys;
        }

        protected override string GetName(DBAdapter db, uint key)
        {
            T_SPLC_CS d = new T_SPLC_CS();
            // An unreadable record shows as an empty name.
            return db.dynaAdapter.GetSplc(key, d) ? d.strName : string.Empty;
        }

        protected override void RecordToDlg(DBAdapter db, uint key)
        {
            T_SPLC_CS d = new T_SPLC_CS();
            // A failed read returns early and leaves the controls as they were.
            if (!db.dynaAdapter.GetSplc(key, d)) return;
            ShowCase(d);
        }

        void ShowCase(T_SPLC_CS d)
        {
            txtDesc.Text = d.strDesc;
            cmbFunc.SelectedKey = d.SpfcK;
            cmbDir.SelectedKey = (uint)d.nDir;
            txtScale.SetValue(d.dScale);
            cmbModeComb.SelectedKey = (uint)d.nModeComb;
        }

        /// <summary>
        /// Shows a default-constructed record to clear the controls.
        /// </summary>
        protected override void ResetBody() { ShowCase(new T_SPLC_CS()); }

        protected override bool DlgToRecord(DBAdapter db, uint key, string name, ref uint newKey)
        {
            // A spectrum function is the only input required; direction, scale and mode
            // combination are stored as entered.
            if (cmbFunc.SelectedKey == 0)
            {
                Error(TM._LS("IDS_CMD_ERR_SELECT_FUNCTION"));
                return false;
            }
            T_SPLC_CS d = new T_SPLC_CS();
            // Unlike ground accelerations, the name travels inside the record.
            d.strName = name;
            d.strDesc = txtDesc.Text;
            d.SpfcK = cmbFunc.SelectedKey;
            d.nDir = (int)cmbDir.SelectedKey;
            d.dScale = txtScale.GetValue();
            d.nModeComb = (int)cmbModeComb.SelectedKey;
            if (key == 0) return db.dynaAdapter.AddSplc(d, ref newKey);
            return db.dynaAdapter.ModifySplc(key, d);
        }

        protected override bool DeleteRecord(DBAdapter db, uint key) { return db.dynaAdapter.DelSplc(key); }
    }

    /// <summary>
    /// Time history load cases (T_THLC_CS): the analysis type (dynamic load or wave), end time,
    /// time step and the output interval in steps.
    /// </summary>
    public class THLoadSetForm : DynaListForm
    {
        readonly TextBox txtDesc = new TextBox();
        readonly KeyComboBox cmbAnalType = new KeyComboBox();
        readonly UnitText txtEndTime;
        readonly UnitText txtTimeInc;
        readonly UnitText txtOutStep;

        public THLoadSetForm()
        {
            AddRow(TM._LS("IDS_DESCRIPTION"), txtDesc);
            // The item keys are the D_ANLD_LC_TYPE values, so SelectedKey maps directly to and
            // from nAnalType; the first item, dynamic load, is preselected.
            cmbAnalType.Items.Add(new KeyItem((uint)D_ANLD_LC_TYPE.DYNL, TM._LS("IDS_DYNA_THLOADSET_DYNL")));
            cmbAnalType.Items.Add(new KeyItem((uint)D_ANLD_LC_TYPE.WAVE, TM._LS("IDS_DYNA_THLOADSET_WAVE")));
            cmbAnalType.SelectedIndex = 0;
            AddRow(TM._LS("IDS_CMD_ANAL_TYPE"), cmbAnalType);
            txtEndTime = AddRow(TM._LS("IDS_END_TIME"), NewNumber());
            txtTimeInc = AddRow(TM._LS("IDS_TIME_INC"), NewNumber());
            txtOutStep = AddRow(TM._LS("IDS_OUTPUT_INTERVAL_STEP"), NewNumber());
            // The output interval is marked as not a double value, unlike the time fields.
            txtOutStep.valueTypeDouble = false;
        }

        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            Text = TM._LS("IDS_CMD_THLOADSET");
        }

        protected override uint[] GetKeys(DBAdapter db)
        {
            List<uint> keys = new List<uint>();
            // Reuses DynaLists.Thlc, so the dialog lists load cases of both types in key order:
            // the same set the ground acceleration forms offer.
            foreach (KeyItem it in DynaLists.Thlc(db)) keys.Add(it.Key);
            return keys.ToArray();
        }

        protected override string GetName(DBAdapter db, uint key)
        {
            T_THLC_CS d = new T_THLC_CS();
            return db.dynaAdapter.GetThlc(key, d) ? d.strName : string.Empty;
        }

        protected override void RecordToDlg(DBAdapter db, uint key)
        {
            T_THLC_CS d = new T_THLC_CS();
            if (db.dynaAdapter.GetThlc(key, d)) ShowCase(d);
        }

        void ShowCase(T_THLC_CS d)
        {
            txtDesc.Text = d.strDesc;
            cmbAnalType.SelectedKey = (uint)d.nAnalType;
            txtEndTime.SetValue(d.dEndTime);
            txtTimeInc.SetValue(d.dTimeInc);
            txtOutStep.SetValue(d.nOutStep);
        }

        protected override void ResetBody() { ShowCase(new T_THLC_CS()); }

        protected override bool DlgToRecord(DBAdapter db, uint key, string name, ref uint newKey)
        {
            T_THLC_CS d = new T_THLC_CS();
            d.strName = name;
            d.strDesc = txtDesc.Text;
            d.nAnalType = (int)cmbAnalType.SelectedKey;
            d.dEndTime = txtEndTime.GetValue();
            d.dTimeInc = txtTimeInc.GetValue();
            d.nOutStep = (int)txtOutStep.GetValue();
            // End time and step must be positive, the step no longer than the end time, and at
            // least one step between outputs. End 10 with step 0.01 and interval 5 passes; step 20
            // with end 10 fails, as does interval 0.
            if (d.dEndTime <= 0 || d.dTimeInc <= 0 || d.dTimeInc > d.dEndTime || d.nOutStep < 1)
            {
                Error(TM._LS("IDS_CMD_INVALID_DATA"));
                return false;
            }
            if (key == 0) return db.dynaAdapter.AddThlc(d, ref newKey);
            return db.dynaAdapter.ModifyThlc(key, d);
        }

        protected override bool DeleteRecord(DBAdapter db, uint key) { return db.dynaAdapter.DelThlc(key); }
    }
}
