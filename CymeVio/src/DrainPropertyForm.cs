/*
 * The drain property dialog (DRAINPROPERTY, and the drain property button of CHANGEDRAINPROPERTY1D):
 * the stored vertical-drain properties (T_DPRO_CS) listed by name through RecordForm, the shown one
 * edited on the right - its type, the compaction pile values (SCPGCPGrid, editable for SCP and GCP)
 * and the spacing (SandDrainGrid, editable for sand and pack drains), each grid filled and enabled by
 * the type on show and on a type change, and the other values the consolidation report reads: the
 * arrangement, the calculation method, the drain and smear values and the two effects considered.
 */
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio.Model.Attributes.Drain_Property
{
    public class DrainPropertyForm : RecordForm<T_DPRO_CS>
    {
        // The types in D_DPRO_TYPE order from _PDB (the item index is the type less one).
        static readonly string[] TypeKeys = { "IDS_CMD_PBD", "IDS_CMD_SCP", "IDS_CMD_GCP", "IDS_CMD_SD", "IDS_CMD_PACK", "IDS_CMD_CD", "IDS_CMD_FIBER" };
        // The methods in D_DPRO_ANAL order from _HANSBO, named as the consolidation report names them.
        static readonly string[] Methods = { "Hansbo", "Barron", "Yoshikuni", "Onoue" };
        readonly ComboBox cmbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly ComboBox cmbArray = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly ComboBox cmbMethod = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly Label lblType = new Label(), lblArray = new Label(), lblMethod = new Label();
        readonly CheckBox chkSmear = new CheckBox(), chkWell = new CheckBox();
        readonly SCPGCPGrid gridSCP = new SCPGCPGrid();
        readonly SandDrainGrid gridSand = new SandDrainGrid();
        readonly DrainSpecGrid gridSpec = new DrainSpecGrid();
        bool _showing;

        public DrainPropertyForm() : this(new Panel()) { }
        DrainPropertyForm(Panel page) : base("IDS_CMD_DPRO_TITLE", page, 600, 440)
        {
            lblType.SetBounds(0, 3, 110, 20);
            cmbType.SetBounds(116, 0, 200, 21);
            gridSCP.SetBounds(0, 28, 300, 90);
            gridSand.SetBounds(0, 124, 300, 30);
            lblArray.SetBounds(0, 163, 110, 20);
            cmbArray.SetBounds(116, 160, 200, 21);
            lblMethod.SetBounds(0, 191, 110, 20);
            cmbMethod.SetBounds(116, 188, 200, 21);
            gridSpec.SetBounds(0, 216, 330, 110);
            chkSmear.SetBounds(0, 334, 170, 20);
            chkWell.SetBounds(176, 334, 170, 20);
            page.Controls.AddRange(new Control[] { lblType, cmbType, gridSCP, gridSand, lblArray, cmbArray, lblMethod, cmbMethod, gridSpec, chkSmear, chkWell });
            cmbType.SelectedIndexChanged += (s, e) => TypeChanged();
        }

        /// <summary>The property shown first (the caller's key).</summary>
        public uint SelectedKey { get { return CurKey; } set { CurKey = value; } }

        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            lblType.Text = TM._LS("IDS_TYPE");
            lblArray.Text = TM._LS("IDS_DGN_BATCH_SHAPE");
            lblMethod.Text = TM._LS("IDS_DGN_CALC_METHOD");
            chkSmear.Text = TM._LS("IDS_CMD_DPRO_SMEAR_EFFECT");
            chkWell.Text = TM._LS("IDS_CMD_DPRO_WELL_RESISTANCE");
            Fill(cmbType, System.Array.ConvertAll(TypeKeys, k => TM._LS(k)));
            Fill(cmbArray, new[] { TM._LS("IDS_CMD_DPRO_QUAD"), TM._LS("IDS_CMD_DPRO_TRIANGLE") });
            Fill(cmbMethod, Methods);
        }

        static void Fill(ComboBox cmb, string[] items)
        {
            int i = cmb.SelectedIndex;
            cmb.Items.Clear();
            cmb.Items.AddRange(items);
            cmb.SelectedIndex = i < items.Length ? i : -1;
        }

        protected override int KeyList(DBAdapter db, out uint[] keys) { return db.attrAdapter.GetDproKeyList(out keys); }
        protected override bool Get(DBAdapter db, uint key, T_DPRO_CS d) { return db.attrAdapter.GetDpro(key, d); }
        protected override bool Add(DBAdapter db, T_DPRO_CS d)
        {
            if (NameTaken(db, 0, d.strName)) return false;
            return db.attrAdapter.AddDpro(db.attrAdapter.GetDproNewKey(), d);
        }
        protected override bool Modify(DBAdapter db, uint key, T_DPRO_CS d) { return !NameTaken(db, key, d.strName) && db.attrAdapter.ModifyDpro(key, d); }
        protected override bool Delete(DBAdapter db, uint[] keys) { return db.attrAdapter.DelDpro(keys); }

        /// <summary>A new property is a PBD by Hansbo's method (the first of each list).</summary>
        protected override void Reset(T_DPRO_CS d)
        {
            d.Initialize();
            d.nType = (uint)D_DPRO_TYPE._PDB;
            d.nAnalMethod = (uint)D_DPRO_ANAL._HANSBO;
        }

        protected override void ShowRecord(T_DPRO_CS d)
        {
            _showing = true;
            cmbType.SelectedIndex = d.nType >= 1 && d.nType <= TypeKeys.Length ? (int)d.nType - 1 : -1;
            cmbArray.SelectedIndex = d.nArray == (uint)GC.DPRO_ARRANGE.TRIANGLE ? 1 : 0;
            cmbMethod.SelectedIndex = d.nAnalMethod >= 1 && d.nAnalMethod <= Methods.Length ? (int)d.nAnalMethod - 1 : -1;
            chkSmear.Checked = d.bSmearEff;
            chkWell.Checked = d.bWellResist;
            gridSCP.SetTableData(d);
            gridSand.SetTableData(d);
            gridSpec.SetTableData(d);
            _showing = false;
        }

        protected override bool KeepRecord(T_DPRO_CS d)
        {
            if (!TakeGrids(d) || !gridSpec.GridManager.SaveCurrentEditing()) return false;
            gridSpec.GetTableData(d);
            d.nType = (uint)(cmbType.SelectedIndex + 1);
            d.nArray = (uint)(cmbArray.SelectedIndex == 1 ? GC.DPRO_ARRANGE.TRIANGLE : GC.DPRO_ARRANGE.SQUARE);
            d.nAnalMethod = (uint)(cmbMethod.SelectedIndex + 1);
            d.bSmearEff = chkSmear.Checked;
            d.bWellResist = chkWell.Checked;
            return true;
        }

        /// <summary>The two type grids' values into d (false: a cell being typed is refused).</summary>
        bool TakeGrids(T_DPRO_CS d)
        {
            if (!gridSCP.GridManager.SaveCurrentEditing() || !gridSand.GridManager.SaveCurrentEditing()) return false;
            gridSCP.GetTableData(ref d);
            gridSand.GetTableData(ref d);
            return true;
        }

        /// <summary>A new type enables its grid and greys the other, keeping the values typed in both.</summary>
        void TypeChanged()
        {
            if (_showing) return;
            T_DPRO_CS d = new T_DPRO_CS();
            if (!TakeGrids(d)) return;
            d.nType = (uint)(cmbType.SelectedIndex + 1);
            gridSCP.SetTableData(d);
            gridSand.SetTableData(d);
        }

        static bool NameTaken(DBAdapter db, uint self, string name)
        {
            uint[] keys;
            db.attrAdapter.GetDproKeyList(out keys);
            T_DPRO_CS o = new T_DPRO_CS();
            foreach (uint k in keys ?? new uint[0])
                if (k != self && db.attrAdapter.GetDpro(k, o) && o.strName == name) return true;
            return false;
        }
    }

    /// <summary>
    /// The drain's own values (Cv/Ch, diameter, permeability, smear diameter, kh/ks) in the label, value
    /// and unit rows of the two type grids.
    /// </summary>
    public class DrainSpecGrid : MIDASGridEditComponent
    {
        static readonly string[] Labels = { "IDS_CMD_DPRO_CVCH", "IDS_DGN_EQUIVALENT_DIA_F", "IDS_DGN_DPRO_KW", "IDS_DGN_SMEAR_DS", "IDS_DGN_SMEAR_KHKS" };
        static readonly int[] Units = { D_UNITSYS._NOT_USED, D_UNITSYS._LENGTH, D_UNITSYS._L_TIME, D_UNITSYS._LENGTH, D_UNITSYS._NOT_USED };

        public DrainSpecGrid()
        {
            GridParam p = new GridParam();
            GridManager.ClearGrid();
            p.m_nRowHeaderCount = p.m_nColHeaderCount = 1;
            p.m_nRowCount = 1 + Labels.Length;
            p.m_nColumnCount = 4;
            p.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
            p.m_aColWidthInfo.Add(new GridColWidth(0, 0));
            for (int i = 1; i < p.m_nRowCount; i++) p.m_aRowHeightInfo.Add(new GridRowHeight(i, 20));
            p.m_aColWidthInfo.Add(new GridColWidth(1, 150));
            p.m_aColWidthInfo.Add(new GridColWidth(2, 100));
            p.m_aColWidthInfo.Add(new GridColWidth(3, 60));
            GridRangeStyle[] st = new GridRangeStyle[3];
            GridStyleHelper.MakeStaticCellType_CommonFont(out st[0], GridRangeInfo.Cols(1, 1), string.Empty);
            st[0].StyleInfo.BackColor = SystemColors.Control;
            GridStyleHelper.MakeTextBoxCellType_Right(out st[1], GridRangeInfo.Cols(2, 2), typeof(double));
            st[1].StyleInfo.BackColor = Color.White;
            GridStyleHelper.MakeStaticCellType_CommonFont(out st[2], GridRangeInfo.Cols(3, 3), string.Empty);
            st[2].StyleInfo.BackColor = SystemColors.Control;
            p.m_aGridRangeStyles.AddRange(st);
            GridManager.SetImportGridParam(p);
        }

        internal void SetTableData(T_DPRO_CS d)
        {
            double[] v = { d.dCvCh, d.dDw, d.dKw, d.dDs, d.dKhKs };
            for (int i = 0; i < v.Length; i++)
                GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, i + 1, 1, TM._LS(Labels[i]), v[i], Units[i]);
        }

        internal void GetTableData(T_DPRO_CS d)
        {
            d.dCvCh = (double)GridManager.GetDataValue(1, 2);
            d.dDw = (double)GridManager.GetDataValue(2, 2);
            d.dKw = (double)GridManager.GetDataValue(3, 2);
            d.dDs = (double)GridManager.GetDataValue(4, 2);
            d.dKhKs = (double)GridManager.GetDataValue(5, 2);
        }
    }
}
