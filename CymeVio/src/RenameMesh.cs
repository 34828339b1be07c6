/*
 * Renames a set of selected meshes with a base name and a numeric suffix, ordered by a chosen
 * coordinate, a bounding-box base point and a direction. The constructor builds the controls,
 * applies localized text and, when a database is connected, caches the document's selection
 * control. The form registers with that control as an observer while its window handle exists. OK
 * and Apply both call Execute, which validates input, turns control states into integer codes and
 * passes them with the selected keys to the mesh adapter. The result code then decides whether OK
 * closes the form or Apply clears the selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace CymeVio
{
    public partial class RenameMesh : LFormBase, GTS2D_adp.ObserverSelect
    {
        /// <summary>
        /// Values are sent to RenameMesh as integers, and CORD_X = 0 matches combo index 0 ("X").
        /// </summary>
        private enum _CORD_TYPE_ { CORD_X = 0, CORD_Z };
        private enum _BASE_TYPE_ { BASE_CENTER = 0, BASE_MIN, BASE_MAX};
        private enum _ORDER_TYPE_ { ORDER_ASC = 0, ORDER_DESC };
        /// <summary>
        /// RenameMesh's return value is cast to this enum, and any value other than RES_OK counts
        /// as failure.
        /// </summary>
        private enum _RESULT_TYPE_ { RES_OK = 0, RES_ERROR };
        /// <summary>
        /// Stays null when no database was connected at construction, in which case observer
        /// registration is skipped.
        /// </summary>
        private GTS2D_adp.SelectCtrl _selectCtrl;

        public RenameMesh()
        {
            InitializeComponent();
            InitializeUserComponent();
            ApplyLanguage();
            Initialize();
        }
        void Initialize ()
        {

            GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();

            if (dbAdapter.isConnectDB())
            {
                _selectCtrl = dbAdapter.SelectControl;
            }
        }

        private void InitializeUserComponent() { }
        protected override void ApplyLanguage()
        {
            this.Text = GTS2D_adp.TM._LS("IDS_CMD_RENAME");
            this.btnSelection.Text = GTS2D_adp.TM._LS("IDS_CMD_SELECT_MESH");
            this.SortingOrder.Text = GTS2D_adp.TM._LS("IDS_CMD_RENAME_SORT_ORD");
            this.Coordinate.Text = GTS2D_adp.TM._LS("IDS_CMD_RENAME_CORD");
            this.BasePoint.Text = GTS2D_adp.TM._LS("IDS_CMD_RENAME_BASE_POINT");
            this.rdCenter.Text = GTS2D_adp.TM._LS("IDS_CMD_RENAME_CENTER");
            this.rdMin.Text = GTS2D_adp.TM._LS("IDS_CMD_RENAME_MIN");
            this.rdMax.Text = GTS2D_adp.TM._LS("IDS_CMD_RENAME_MAX");
            this.Order.Text = GTS2D_adp.TM._LS("IDS_CMD_RENAME_ORDER");
            this.rdAsc.Text = GTS2D_adp.TM._LS("IDS_CMD_RENAME_ASC");
            this.rdDesc.Text = GTS2D_adp.TM._LS("IDS_CMD_RENAME_DESC");
            this.NamingRule.Text = GTS2D_adp.TM._LS("IDS_CMD_RENAME_NAMING");
            this.lbName.Text = GTS2D_adp.TM._LS("IDS_CMD_RENAME_NAME");
            this.lbStartNum.Text = GTS2D_adp.TM._LS("IDS_CMD_RENAME_START_NUM");
            this.btnOK.Text = GTS2D_adp.TM._LS("IDS_OK");
            this.btnClose.Text = GTS2D_adp.TM._LS("IDS_CLOSE");
            this.btnApply.Text = GTS2D_adp.TM._LS("IDS_APPLY");
        }

        /// <summary>
        /// Runs on Load, selecting X as the first coordinate and filling the localized default mesh
        /// name, because the designer leaves the combo without a selection.
        /// </summary>
        void InitForm()
        {
            cbCord.SelectedIndex = 0;
            txtName.ResetText();
            txtName.Text = GTS2D_adp.TM._LS("IDS_MESH");
        }

        /// <summary>
        /// Checks stop at the first failure, which is reported in a message box: at least one
        /// selected mesh, then a name that is not blank after trimming (for example "  " becomes ""
        /// and is rejected), then a valid starting number.
        /// </summary>
        private bool CheckData()
        {
            int selectNum = btnSelection.GetSelectedKeyList().Count;
            if (selectNum == 0)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_RENAME_NO_SELECTED_MESH"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            String name = txtName.Text;
            name = name.Trim();

            if (name == "")
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_RENAME_NO_WRITE_NAME"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            // The message is built first because CheckValue receives it as an argument.
            string strMsg = string.Format(GTS2D_adp.TM._LS("IDS_ERROR_INVALID_"), lbStartNum.Text);
            if (txtStartNum.CheckValue(strMsg) == false)
            {
                MessageBox.Show(strMsg, GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            return true;
        }

        private bool Execute()
        {

            GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();

            if (dbAdapter.isConnectDB() == false)
            {
                return false;
            }

            if (CheckData() == false) return false;

            

            List<uint> select = btnSelection.GetSelectedKeyList();

            // Index 0 gives CORD_X (0), and any other index gives CORD_Z (1).
            Int32 nCord = (cbCord.SelectedIndex == (int)_CORD_TYPE_.CORD_X) ? (int)_CORD_TYPE_.CORD_X : (int)_CORD_TYPE_.CORD_Z;
            // Radio buttons are tested in the order Center, Min, Max. For example, with Min
            // checked the code is 1, and with neither Center nor Min checked it falls to 2.
            Int32 nBase = rdCenter.Checked ? (int)_BASE_TYPE_.BASE_CENTER : rdMin.Checked ? (int)_BASE_TYPE_.BASE_MIN : (int)_BASE_TYPE_.BASE_MAX;
            Int32 nOrder = rdAsc.Checked ? (int)_ORDER_TYPE_.ORDER_ASC : (int)_ORDER_TYPE_.ORDER_DESC;
            
            // The name is trimmed again because CheckData does not keep its trimmed copy.
            String name = txtName.Text;
            name = name.Trim();

            Int32 nStartNum = (Int32)txtStartNum.GetValue();

            Int32 nRes = dbAdapter.meshAdapter.RenameMesh(select, nCord, nBase, nOrder, name, nStartNum);

            return WriteMessage(nRes);

        }

        /// <summary>
        /// Maps the adapter's result to a success flag: 0 gives true, and 1 or any unknown code
        /// gives false.
        /// </summary>
        private bool WriteMessage(Int32 nResType)
        {
            _RESULT_TYPE_ eResultType = (_RESULT_TYPE_)nResType;

            switch (eResultType)
            {
                case _RESULT_TYPE_.RES_OK:
                    return true;

                case _RESULT_TYPE_.RES_ERROR:
                default:
                    return false;
            }
        }


        /// <summary>
        /// Attached once the handle exists, so selection changes reach this form only while it has
        /// a window.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_selectCtrl != null)
                _selectCtrl.AttachObserver(this);
        }
        /// <summary>
        /// Detaching when the handle goes away stops the selection control from notifying a
        /// destroyed form.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            if (_selectCtrl != null)
                _selectCtrl.DettachObserver(this);
        }

        /// <summary>
        /// Only queries the connection state and does not change any control.
        /// </summary>
        public void notify(GTS2D_adp.SelectionNotify selNotify)
        {
            GTS2D_adp.DBAdapter adapt = GTS2D_adp.DBAdapter.GetDocPoint();
            adapt.isConnectDB();
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            InitForm();
        }
        private void OnClickedReset(object sender, EventArgs e)
        {
            btnSelection.DeselectSelectedKeys();
        }
        private void OnClickedOk(object sender, EventArgs e)
        {
            if (Execute()==false) return;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Unlike OK, the dialog stays open and the selection is cleared so another set of meshes
        /// can be picked.
        /// </summary>
        private void OnClickedApply(object sender, EventArgs e)
        {
            if (Execute()==false) return;
            
            btnSelection.DeselectSelectedKeys();
        }
        private void OnClickedClose(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Help is forwarded to the main form only when a database is connected and the main form
        /// exists, and otherwise the request is ignored.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            GTS2D_adp.DBAdapter dba = GTS2D_adp.DBAdapter.GetDocPoint();
            if (dba.isConnectDB() == true)
            {
                GTS2D_adp.FormMainBase fm = dba.CtrlManager.FormMain;
                if (fm != null)
                {
                    fm.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
    }
}
