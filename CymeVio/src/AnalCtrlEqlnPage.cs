/*
 * Shows the load steps of an analysis control in an editable grid and writes them back. Data2Dlg
 * fills the grid from the control's step list with StepsToGrid. Dlg2Data parses the rows with
 * GridToSteps, which changes the list only when every row parses. The internal static helpers work
 * on any grid built by StepGrid.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Control page of the combined (equivalent linear) analysis: the load steps (load factor,
    /// time, saved or not) of the analysis control.
    /// </summary>
    public class AnalCtrlEqlnPage : UserControl
    {
        private readonly T_ACTL_BASE_CS _actl;
        private readonly T_ACTL_EQLN_CS _data;
        private readonly DataGridView grid;

        public AnalCtrlEqlnPage(T_ACTL_BASE_CS actl, T_ACTL_EQLN_CS data)
        {
            _actl = actl; _data = data;
            DlgLayout l = new DlgLayout(this, 360);
            grid = l.Full(StepGrid(), 200);
            l.Fit();
            Data2Dlg();
        }

        /// <summary>A grid of load steps: load factor, time, save.</summary>
        internal static DataGridView StepGrid()
        {
            // AllowUserToAddRows keeps a blank new row at the bottom, which GridToSteps skips.
            DataGridView g = new DataGridView { AllowUserToAddRows = true, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            g.Columns.Add("f", TM._LS("IDS_LOAD_FACTOR"));
            g.Columns.Add("t", TM._LS("IDS_TIME"));
            g.Columns.Add(new DataGridViewCheckBoxColumn { Name = "s", HeaderText = TM._LS("IDS_SAVE") });
            return g;
        }

        internal static void StepsToGrid(List<T_ACTL_STEP_CS> steps, DataGridView g)
        {
            g.Rows.Clear();
            // A null step list leaves the grid empty. Numbers are written in the current culture,
            // the same culture the parse in GridToSteps uses.
            foreach (T_ACTL_STEP_CS s in steps ?? new List<T_ACTL_STEP_CS>())
                g.Rows.Add(s.dLoadF.ToString(CultureInfo.CurrentCulture), s.dTime.ToString(CultureInfo.CurrentCulture), s.bSaveStep);
        }

        internal static bool GridToSteps(DataGridView g, List<T_ACTL_STEP_CS> steps)
        {
            // EndEdit commits a cell still being typed in, so its value is read.
            g.EndEdit();
            List<T_ACTL_STEP_CS> r = new List<T_ACTL_STEP_CS>();
            foreach (DataGridViewRow row in g.Rows)
            {
                if (row.IsNewRow) continue;
                double f, t;
                // An empty load-factor cell fails to parse and rejects the whole grid. An empty
                // time cell reads as 0, and an empty save cell gives false.
                if (!double.TryParse(Convert.ToString(row.Cells[0].Value), NumberStyles.Float, CultureInfo.CurrentCulture, out f)
                    || !double.TryParse(Convert.ToString(row.Cells[1].Value ?? "0"), NumberStyles.Float, CultureInfo.CurrentCulture, out t))
                    return DlgLayout.Error("IDS_CMD_ERR_INVALID_VALUE");
                r.Add(new T_ACTL_STEP_CS { dLoadF = f, dTime = t, bSaveStep = Convert.ToBoolean(row.Cells[2].Value) });
            }
            // The list is cleared only after all rows parse, so an error leaves it unchanged.
            // Clearing in place keeps the list object that _actl.aStep refers to.
            steps.Clear();
            steps.AddRange(r);
            return true;
        }

        public void Data2Dlg() { if (_actl != null) StepsToGrid(_actl.aStep, grid); }

        public bool Dlg2Data()
        {
            // With no control there is nothing to save, and this counts as success.
            if (_actl == null) return true;
            if (_actl.aStep == null) _actl.aStep = new List<T_ACTL_STEP_CS>();
            return GridToSteps(grid, _actl.aStep);
        }
    }
}
