/*
 * The built-in database of unsaturated property functions (UspfDataBase), opened from the
 * function list (UspfListForm): a published data set chosen above, its reference below it, its
 * soils in UspfDBGrid with a check each; Apply adds the checked soils to the model as functions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// The Load handler runs InitCtrls before Data2Dlg, so the database exists before its codes are
    /// listed. Selecting the first code then raises SelectedIndexChanged, which fills the
    /// description and the grid without a click.
    /// </summary>
    public class UnsaturatedPropFuncDB : SFormBase
    {
        /// <summary>
        /// Null until Load; the code combo only gets items after it is set, so ShowCode and Apply
        /// never run before it.
        /// </summary>
        UspfDataBase _database;
        readonly ComboBox cmbCode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly TextBox txtDesc = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        readonly UspfDBGrid grid = new UspfDBGrid();
        readonly Label lblCode = new Label();
        readonly Button btnSelAll = new Button(), btnUnselAll = new Button(), btnApply = new Button(), btnClose = new Button();

        public UnsaturatedPropFuncDB()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(600, 420);
            lblCode.SetBounds(8, 11, 120, 20);
            cmbCode.SetBounds(132, 8, 460, 21);
            txtDesc.SetBounds(8, 36, 584, 48);
            grid.SetBounds(8, 92, 584, 288);
            btnSelAll.SetBounds(8, 388, 90, 24);
            btnUnselAll.SetBounds(104, 388, 90, 24);
            btnApply.SetBounds(444, 388, 70, 24);
            btnClose.SetBounds(522, 388, 70, 24);
            Controls.AddRange(new Control[] { lblCode, cmbCode, txtDesc, grid, btnSelAll, btnUnselAll, btnApply, btnClose });
            // Escape therefore acts as Close, which sets a Cancel result before closing.
            CancelButton = btnClose;
            cmbCode.SelectedIndexChanged += (s, e) => ShowCode();
            btnSelAll.Click += (s, e) => grid.SelectAll(true);
            btnUnselAll.Click += (s, e) => grid.SelectAll(false);
            btnApply.Click += (s, e) => Apply();
            btnClose.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            Load += (s, e) => { InitCtrls(); Data2Dlg(); };
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            Text = TM._LS("Unsaturated Property Function Database", "IDS_CMD_UNSATFUNC_DB");
            lblCode.Text = TM._LS("IDS_DATABASE");
            btnSelAll.Text = TM._LS("IDS_SELECT_ALL");
            btnUnselAll.Text = TM._LS("Unselect All", "IDS_UNSELECT_ALL");
            btnApply.Text = TM._LS("IDS_APPLY");
            btnClose.Text = TM._LS("IDS_CLOSE");
        }

        /// <summary>The data sets are read in the current units, so the database is made when the dialog opens.</summary>
        public override void InitCtrls()
        {
            _database = new UspfDataBase();
            // Passed by ref, so the grid's call may reassign this field itself.
            grid.SetDataBase(ref _database);
        }

        public override void Data2Dlg()
        {
            cmbCode.Items.Clear();
            foreach (string code in _database.GetCodeList()) cmbCode.Items.Add(code);
            // With no codes nothing is selected, so ShowCode never runs and the grid and
            // description stay empty.
            if (cmbCode.Items.Count > 0) cmbCode.SelectedIndex = 0;
        }

        void ShowCode()
        {
            string code = cmbCode.SelectedItem as string;
            if (code == null) return;
            List<string> desc = _database.GetDescList(code);
            // One description line per text line: a list of "A" and "B" shows A above B; a null
            // list clears the box.
            txtDesc.Text = desc == null ? "" : string.Join(Environment.NewLine, desc.ToArray());
            // The grid is reloaded from the database on every code change, so checks made under
            // another code are not kept.
            grid.InitializeDBData(code);
        }

        void Apply()
        {
            string code = cmbCode.SelectedItem as string;
            if (code == null) return;
            // A missing code or an unconnected model ends Apply silently; only an unchecked grid
            // is reported.
            if (!DBAdapter.GetDocPoint().isConnectDB()) return;
            if (!grid.IsExistSelectedItem())
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }
            grid.ApplyData(code);
            // Clears every check once the soils are added, so the next Apply starts from an
            // unchecked grid.
            grid.SelectAll(false);
        }
    }
}
