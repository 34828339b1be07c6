/*
 * The method panels and material grids of SLFKPropertyForm (the countermeasure property dialog):
 * compaction (sand pile spacing), consolidation (improvement layout and the strength guide of the
 * improvement methods) and steel piles (pile type, section, steel grade, with the allowable
 * stress, corrosion allowance and reduction factor in the material grid). Each reads and writes
 * the form's Comp / Cons / Steal records, which the form stores through attrAdapter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    /// <summary>
    /// Edits the single compaction value, the spacing X1 in the parent form's Comp record, shown
    /// with a length unit; Data2Dlg and Dlg2Data copy it in each direction and do nothing else.
    /// </summary>
    public class PropCompactPanel : UserControl
    {
        /// <summary>
        /// The owning form, whose records are read on every call, so the panel always shows and
        /// edits whatever Comp record the form currently holds.
        /// </summary>
        private readonly SLFKPropertyForm _parent;
        private readonly GroupBox grpData = new GroupBox();
        private readonly Label laX1 = new Label();
        private readonly UnitText txtX1 = new UnitText();
        private readonly UnitLable unitX1 = new UnitLable();

        public PropCompactPanel(SLFKPropertyForm parent)
        {
            _parent = parent;
            // Scaling is off because every child is placed with fixed pixel bounds inside the
            // 358-pixel-wide group.
            AutoScaleMode = AutoScaleMode.None;
            Size = new Size(358, 60);
            grpData.SetBounds(0, 0, 358, 55);
            laX1.SetBounds(11, 24, 200, 14);
            txtX1.SetBounds(231, 20, 80, 21);
            unitX1.SetBounds(316, 24, 40, 14);
            grpData.Controls.AddRange(new Control[] { laX1, txtX1, unitX1 });
            Controls.Add(grpData);
            // The text box and its unit label are both given the length type, so the value and the
            // unit beside it match.
            txtX1.SetUnitType(D_UNITSYS._LENGTH);
            unitX1.SetUnitType(D_UNITSYS._LENGTH);
            grpData.Text = TM._LS("IDS_SOLI_PREVENTION_STRUCTURE");
            laX1.Text = TM._LS("IDS_SOLI_SPRO_SPACING") + " X1";
        }

        public void Data2Dlg() { txtX1.SetValue(_parent.Comp.dX1); }

        /// <summary>
        /// The value is written back as entered, with no range check in this panel.
        /// </summary>
        public void Dlg2Data() { _parent.Comp.dX1 = txtX1.GetValue(); }
    }

    /// <summary>
    /// The consolidation record holds only its layout (cross or block), chosen in the form's shape
    /// combo; the panel shows that layout and refreshes the method guide on the material tab.
    /// </summary>
    public class PropConsolidationPanel : UserControl
    {
        private readonly SLFKPropertyForm _parent;
        private readonly GroupBox grpData = new GroupBox();
        private readonly Label laShape = new Label();

        public PropConsolidationPanel(SLFKPropertyForm parent)
        {
            _parent = parent;
            AutoScaleMode = AutoScaleMode.None;
            Size = new Size(358, 60);
            grpData.SetBounds(0, 0, 358, 55);
            laShape.SetBounds(11, 24, 330, 14);
            grpData.Controls.Add(laShape);
            Controls.Add(grpData);
            grpData.Text = TM._LS("IDS_SOLI_SPRO_SHAPE");
        }

        public void Data2Dlg()
        {
            // nType 0 shows the cross layout, and every other value shows the block layout.
            laShape.Text = TM._LS(_parent.Cons.nType == 0 ? "IDS_SOLI_SPRO_CONS_CROSS" : "IDS_SOLI_SPRO_CONS_BLOCK");
            // The guide grid may not exist yet when this runs, so it is refreshed only once the
            // form has created it.
            if (_parent.ConsMatlGrid != null) _parent.ConsMatlGrid.Data2Dlg();
        }

        /// <summary>
        /// Nothing to write back, because the panel holds only a label.
        /// </summary>
        public void Dlg2Data() { }
    }

    /// <summary>
    /// Wraps the strength guide grid, sizing itself to the grid plus a 3-pixel margin on each side.
    /// </summary>
    public class PropConsolidationMatlGrid : UserControl
    {
        private readonly SLFKPropertyForm _parent;
        private readonly MatlGuideGrid grdGuide = new MatlGuideGrid();

        public PropConsolidationMatlGrid(SLFKPropertyForm parent)
        {
            _parent = parent;
            AutoScaleMode = AutoScaleMode.None;
            // The grid's own size is set first, because the panel's size is computed from it on
            // the next lines.
            grdGuide.Size = grdGuide.GetGridSize();
            grdGuide.Location = new Point(3, 3);
            Size = new Size(grdGuide.Width + 6, grdGuide.Height + 6);
            Controls.Add(grdGuide);
            grdGuide.Initialize();
        }

        /// <summary>The guide shows reference strengths in the current unit system.</summary>
        public void Data2Dlg() { grdGuide.Initialize(); }
    }

    /// <summary>
    /// Sheet piles (nType 0) pick a family (U, hat, line, combination, user) and a catalogue
    /// section whose properties fill Steal.Sect; pipe sheet piles (nType 1) pick a joint type;
    /// pipe piles (nType 2) have no sub-type. The steel grade sets the allowable stress.
    /// </summary>
    public class PropStealPanel : UserControl
    {
        private readonly SLFKPropertyForm _parent;
        private readonly GroupBox grpData = new GroupBox();
        private readonly Label laPile = new Label(), laShape = new Label(), laMatl = new Label();
        private readonly ComboBox cmbPile = new ComboBox(), cmbShape = new ComboBox(), cmbMatl = new ComboBox();
        /// <summary>
        /// Set while Data2Dlg refills the combos. Fill raises SelectedIndexChanged, and
        /// OnComboChanged itself calls Data2Dlg, so without this flag each refill would re-enter
        /// the handler and store selections made halfway through a refill.
        /// </summary>
        private bool _bIsChanging;

        // Allowable bending stress in N/mm2 by [pile kind][steel grade]: sheet piles SY295/SY390,
        // pipe sheet piles SKY400/SKY490, pipe piles SKK400/SKK490.
        private static readonly double[][] s_allow = { new[] { 180.0, 235.0 }, new[] { 140.0, 185.0 }, new[] { 140.0, 185.0 } };
        /// <summary>
        /// Grade names are indexed like s_allow, [pile kind][grade], so the material combo's index
        /// is also the index into the stress table.
        /// </summary>
        private static readonly string[][] s_grade = { new[] { "SY295", "SY390" }, new[] { "SKY400", "SKY490" }, new[] { "SKK400", "SKK490" } };

        public PropStealPanel(SLFKPropertyForm parent)
        {
            _parent = parent;
            AutoScaleMode = AutoScaleMode.None;
            Size = new Size(358, 110);
            grpData.SetBounds(0, 0, 358, 105);
            // Each label and combo row sits 27 pixels below the previous one, at y = 20, 47 and
            // 74.
            int y = 20;
            foreach (var p in new[] { Tuple.Create(laPile, cmbPile), Tuple.Create(laShape, cmbShape), Tuple.Create(laMatl, cmbMatl) })
            {
                p.Item1.SetBounds(11, y + 4, 130, 14);
                p.Item2.SetBounds(150, y, 195, 20);
                p.Item2.DropDownStyle = ComboBoxStyle.DropDownList;
                // All three combos share one handler, which tells them apart by sender.
                p.Item2.SelectedIndexChanged += OnComboChanged;
                grpData.Controls.Add(p.Item1);
                grpData.Controls.Add(p.Item2);
                y += 27;
            }
            Controls.Add(grpData);
            grpData.Text = TM._LS("IDS_SOLI_PREVENTION_STRUCTURE");
            laPile.Text = TM._LS("IDS_SOLI_SPRO_STEAL_TYPE");
            laShape.Text = TM._LS("IDS_SOLI_SPRO_SHAPE");
            laMatl.Text = TM._LS("IDS_CMD_SPRO_MATERIAL_INFO");
        }

        /// <summary>Allowable stress of grade nMatlType for pile kind nType, in the current unit system.</summary>
        public double GetAllowVal(int nType, int nMatlType)
        {
            // A pile kind outside 0 to 2 gives an allowable stress of 0.
            if (nType < 0 || nType >= s_allow.Length) return 0;
            double[] vals = s_allow[nType];
            // The grade index is clamped into the row. For kind 0, nMatlType 5 reads index 1
            // (235.0), and a negative value reads index 0 (180.0).
            double dNmm2 = vals[Math.Max(0, Math.Min(nMatlType, vals.Length - 1))];
            // The table holds N/mm2, so the source units are set to mm and N before converting to
            // the document's current stress unit.
            D_UNIT_INDEX unitIndex = new D_UNIT_INDEX(true);
            unitIndex.nBase_Length = D_UNITSYS_LENGTH._INDEX_MM;
            unitIndex.nBase_Force = D_UNITSYS_FORCE._INDEX_N;
            return DBAdapter.GetDocPoint().mainAdapter.ConvertTgtUnitData2CurUnit(unitIndex, D_UNITSYS._STRESS, dNmm2);
        }

        /// <summary>
        /// Empties the combo and disables it when there are no items, leaving nothing selected.
        /// Otherwise the stored index is clamped to the last item; for example, sel 7 with 3 items
        /// selects index 2.
        /// </summary>
        private static void Fill(ComboBox cmb, string[] items, uint sel)
        {
            cmb.Items.Clear();
            cmb.Items.AddRange(items);
            cmb.Enabled = items.Length > 0;
            if (items.Length > 0) cmb.SelectedIndex = (int)Math.Min(sel, (uint)items.Length - 1);
        }

        /// <summary>
        /// Sheet piles offer five families and pipe sheet piles three joint types. Any other kind
        /// gets an empty list, which disables the combo.
        /// </summary>
        private string[] PileTypes()
        {
            switch (_parent.Steal.nType)
            {
                case 0: return new[] { "U", "Hat", "Line", "U + U", TM._LS("IDS_SWX_COMM_USER") };
                case 1: return new[] { "L-T", "P-P", "P-T" };
                default: return new string[0];
            }
        }

        /// <summary>
        /// Catalogue sections exist only for sheet-pile families 0 to 3, so the user family (index
        /// 4) has none. For pipe sheet piles, only the first joint type has a section list.
        /// </summary>
        private string[] ShapeNames()
        {
            T_SPRO_SLFD_STEAL_CS s = _parent.Steal;
            if (s.nType == 0 && s.nPileType < 4) return STEAL_SHEET_DATA.GetInstance().DATA_TYPE_NAME[s.nPileType];
            if (s.nType == 1 && s.nPileType == 0) return new[] { "L-65x65x8", "L-75x75x9", "T-100x100" };
            return new string[0];
        }

        public void Data2Dlg()
        {
            _bIsChanging = true;
            T_SPRO_SLFD_STEAL_CS s = _parent.Steal;
            // The pile combo is filled before the shape combo, because ShapeNames depends on the
            // stored nPileType.
            Fill(cmbPile, PileTypes(), s.nPileType);
            Fill(cmbShape, ShapeNames(), s.nShapeType);
            Fill(cmbMatl, s.nType < s_grade.Length ? s_grade[s.nType] : new string[0], s.nMatlType);
            // The material grid is refreshed while the flag is still set, so it shows the same
            // record state.
            if (_parent.StealMatlGrid != null) _parent.StealMatlGrid.Data2Dlg();
            _bIsChanging = false;
        }

        public void Dlg2Data()
        {
            T_SPRO_SLFD_STEAL_CS s = _parent.Steal;
            // A combo with no selection, such as a disabled empty one, returns -1, which is stored
            // as 0.
            s.nPileType = cmbPile.SelectedIndex < 0 ? 0 : (uint)cmbPile.SelectedIndex;
            s.nShapeType = cmbShape.SelectedIndex < 0 ? 0 : (uint)cmbShape.SelectedIndex;
            s.nMatlType = cmbMatl.SelectedIndex < 0 ? 0 : (uint)cmbMatl.SelectedIndex;
            // The material grid's edited values are pulled into Steal as well.
            if (_parent.StealMatlGrid != null) _parent.StealMatlGrid.Dlg2Data();
        }

        /// <summary>
        /// A new family or section loads the catalogue section into Steal.Sect (a user-defined or
        /// pipe section is left for the section grid); a new grade resets the allowable stress.
        /// </summary>
        private void OnComboChanged(object sender, EventArgs e)
        {
            // Ignores the change events raised by Data2Dlg's own refill.
            if (_bIsChanging) return;
            T_SPRO_SLFD_STEAL_CS s = _parent.Steal;
            // The old indexes are captured before Dlg2Data overwrites them, so the code can tell
            // which choice actually changed.
            uint oldPile = s.nPileType, oldShape = s.nShapeType, oldMatl = s.nMatlType;
            Dlg2Data();
            // At this point Dlg2Data has still read the previous family's section index. A new
            // family resets it to the first section of the new list.
            if (sender == cmbPile && s.nPileType != oldPile) s.nShapeType = 0;
            // The catalogue is consulted only for sheet-pile families 0 to 3, and only when the
            // family or the section differs from before.
            if (s.nType == 0 && s.nPileType < 4 && (s.nPileType != oldPile || s.nShapeType != oldShape))
            {
                T_SPRO_SLFD_SECT_CS sect = s.Sect;
                // GetSectData fills the local section by ref, and the result is then assigned back
                // to Steal.Sect.
                STEAL_SHEET_DATA.GetInstance().GetSectData((int)s.nPileType, (int)s.nShapeType, ref sect);
                s.Sect = sect;
            }
            // A grade change replaces any hand-edited allowable stress with the table value for
            // the new grade.
            if (s.nMatlType != oldMatl) s.Matl.dAllowableStress = GetAllowVal((int)s.nType, (int)s.nMatlType);
            // Refills the combos so the section list follows the new family and the material grid
            // shows the new stress.
            Data2Dlg();
            // The section grid's layout is rebuilt for the current type before its values are
            // loaded.
            _parent.StealSectGrid.InitGridByType();
            _parent.StealSectGrid.Data2Dlg();
        }
    }

    /// <summary>Allowable stress, corrosion allowance and reduction factor of the steel pile.</summary>
    public class PropStealMatlGrid : MIDASGridEditComponent
    {
        private readonly SLFKPropertyForm _parent;

        public PropStealMatlGrid(SLFKPropertyForm parent)
        {
            _parent = parent;
            AutoScaleMode = AutoScaleMode.None;
            // Four rows of 20 pixels (the hidden header plus three data rows), plus 4 pixels.
            Size = new Size(305, 20 * 4 + 4);

            GridParam param = new GridParam();
            param.m_nRowHeaderCount = 1;
            param.m_nColHeaderCount = 1;
            // The header row and header column are given size 0, which hides them.
            param.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
            param.m_aColWidthInfo.Add(new GridColWidth(0, 0));
            param.m_nRowCount = param.m_nRowHeaderCount + 3;
            param.m_nColumnCount = param.m_nColHeaderCount + 3;
            for (int r = 1; r < param.m_nRowCount; r++) param.m_aRowHeightInfo.Add(new GridRowHeight(r, 20));
            param.m_aColWidthInfo.Add(new GridColWidth(1, 123));
            param.m_aColWidthInfo.Add(new GridColWidth(2, 106));
            param.m_aColWidthInfo.Add(new GridColWidth(3, 70));
            GridRangeStyle[] st = new GridRangeStyle[3];
            // Column 1 holds static labels, column 2 holds editable double text boxes, and column
            // 3 holds static unit text.
            GridStyleHelper.MakeStaticCellType_CommonFont(out st[0], GridRangeInfo.Cols(1, 1), string.Empty);
            st[0].StyleInfo.BackColor = SystemColors.Control;
            GridStyleHelper.MakeTextBoxCellType_Right(out st[1], GridRangeInfo.Cols(2, 2), typeof(double));
            st[1].StyleInfo.BackColor = Color.White;
            GridStyleHelper.MakeStaticCellType_RegularFont(out st[2], GridRangeInfo.Cols(3, 3), string.Empty);
            st[2].StyleInfo.BackColor = SystemColors.Control;
            param.m_aGridRangeStyles.AddRange(st);
            GridManager.SetImportGridParam(param);
            // Every completed cell edit is written straight into the Steal record.
            GridManager.CELLEditingComplete = (row, col) => Dlg2Data();
        }

        public void Data2Dlg()
        {
            T_SPRO_SLFD_STEAL_CS s = _parent.Steal;
            // Rows 1 to 3 take the label in column 1, and the helper writes the value to its
            // right.
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, 1, 1, TM._LS("IDS_CMD_SPRO_ALLOW_TENSILE_STRESS"), s.Matl.dAllowableStress, D_UNITSYS._STRESS);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, 2, 1, TM._LS("IDS_CMD_SPRO_CORROSION"), s.dCorrosion, D_UNITSYS._LENGTH);
            // η has no unit type, so it is shown and stored as a plain number.
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, 3, 1, "η (%)", s.dEta);
        }

        public void Dlg2Data()
        {
            T_SPRO_SLFD_STEAL_CS s = _parent.Steal;
            // Column 2 is the value column. An empty cell returns DBNull, which leaves the stored
            // value unchanged.
            object v = GridManager.GetDataValue(1, 2);
            if (v != DBNull.Value) s.Matl.dAllowableStress = Convert.ToDouble(v);
            v = GridManager.GetDataValue(2, 2);
            if (v != DBNull.Value) s.dCorrosion = Convert.ToDouble(v);
            v = GridManager.GetDataValue(3, 2);
            if (v != DBNull.Value) s.dEta = Convert.ToDouble(v);
        }
    }
}
