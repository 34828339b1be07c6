/*
 * Lets the user build named stiffness attributes from a set of selected 2D elements or meshes, and
 * shows the area, Iy and Ry computed for the current selection. The add, modify and delete buttons
 * only send the change to attrAdapter; the list view is changed later, when
 * DBUpdateConnector.notifyUpdate receives the buffered STFF commands. Selection changes arrive
 * through ObserverSelect.notify, which recomputes the read-only value boxes. Both observers are
 * registered while the window handle exists, and _bListChange stops the combo handler from undoing
 * the select type that UpdateListView loads from a stored attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using GTS2D_adp;

namespace CymeVio
{
    public partial class StructuralPropertyStiffnessForm : SFormBase, ObserverSelect, DBUpdateConnector
    {
        /// <summary>
        /// Shared selection controller from the document point; it supplies the current key array
        /// in notify and receives this form as an observer.
        /// </summary>
        private SelectCtrl _SelCtrl;
        /// <summary>
        /// True only while UpdateListView writes cmbType, so cmbType_SelectedIndexChanged returns
        /// early and the select type taken from the stored attribute is kept.
        /// </summary>
        private bool _bListChange;

        public StructuralPropertyStiffnessForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the localized texts replace the designer texts,
            // including the combo items.
            ApplyLanguage();

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            docPoint.isConnectDB();

            _SelCtrl = docPoint.SelectControl;
        }
        protected override void ApplyLanguage()
        {
            Text = TM._LS("IDS_DYNA_DAMPINGRATIO_STIFFCOEF");
            btnOk.Text = TM._LS("IDS_ADD");
            btnModify.Text = TM._LS("IDS_MODIFY");
            btnDel.Text = TM._LS("IDS_DEL");
            btnClose.Text = TM._LS("IDS_CLOSE");

            btnSelectElements.Text = TM._LS("IDS_CMD_INITSTRS_SEL_PLANE_ELEM");
            lblType.Text = TM._LS("IDS_KIND");
            lblArea.Text = TM._LS("IDS_SWX_COMM_AREA");
            colName.Text = TM._LS(TM._LS("IDS_NAME"));

            lblName.Text = TM._LS(TM._LS("IDS_NAME"));
            grpAttr.Text = TM._LS(TM._LS("IDS_DATA"));

            // Item order matters: index 0 must be the 2D element entry and index 1 the mesh entry,
            // because OnLoadForm and UpdateListView set SelectedIndex by number and
            // cmbType_SelectedIndexChanged compares against these same strings.
            cmbType.Items.Clear();
            cmbType.Items.AddRange(new object[] { TM._LS("IDS_ADP_SELCCTRL_2DELEM"), TM._LS("IDS_MESH") });
        }

        /// <summary>
        /// Registering here and unregistering in OnHandleDestroyed keeps selection and DB
        /// notifications paired with the window's lifetime.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            _SelCtrl.AttachObserver(this);

            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            _SelCtrl.DettachObserver(this);

            NotifyCtrl.disconnect(this);
        }


        /// <summary>
        /// Recomputes the shown values from the keys of the type the select button currently uses;
        /// an empty selection or a failed calculation resets all three boxes to 0.
        /// </summary>
        void ObserverSelect.notify(SelectionNotify selNotify)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;

            uint[] nSelKeyAry = _SelCtrl.GetCurSelectKeyArray(btnSelectElements.SelectType);
            if (nSelKeyAry.Length == 0)
            {
                InitCtrlValue();
                return;
            }

            bool ret = false;

            double[] pArray = null;
            if (btnSelectElements.SelectType == SelectType._2DELEM)
            {
                // The result array is read at indices 0, 1 and 3 only; index 2 is not shown on
                // this form.
                ret = docPoint.attrAdapter.GetCalcHardnessByElem(1, nSelKeyAry, out pArray);
            }
            else
            {
                ret = docPoint.attrAdapter.GetCalcHardnessByMesh(1, nSelKeyAry, out pArray);
            }

            if (ret)
            {
                txtArea.SetValue(pArray[0]); // Area
                txtIy.SetValue(pArray[1]); // Iy
                txtRy.SetValue(pArray[3]); // Ry

                return;
            }

            InitCtrlValue();
        }

        /// <summary>
        /// Only the _BUFFER_AFTER hint is handled. UpdateCommand and UpdateKey are read as parallel
        /// arrays up to NCurrentBufferSize, so a buffer of ADD key 5 then DEL key 3 inserts a
        /// selected row "5" and removes row "3" before the fields are reloaded once.
        /// </summary>
        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER) return;

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;

            if (docPoint.NCurrentBufferSize < 1) return;

            uint key = 0;

            docPoint.attrAdapter.GetSproNewKey();

            for (int i = 0; i < docPoint.NCurrentBufferSize; i++)
            {
                int command = docPoint.UpdateCommand[i];

                key = (uint)docPoint.UpdateKey[i];
                if (command == gdbAdapter.D_CMD.STFF_ADD)    // 속성추가
                {
                    // New rows are inserted selected, so UpdateListView below loads the just-added
                    // attribute into the fields.
                    InsertItem(key, true);
                }
                else if (command == gdbAdapter.D_CMD.STFF_DEL)    // 속성삭제
                {
                    DeleteItem(key);
                }
                else if (command == gdbAdapter.D_CMD.STFF_MFS)    // 속성변경
                {
                    ModifyItem(key);
                }
            }

            // Refreshes the name, type and selected keys from the first selected row after all
            // buffered commands are applied.
            UpdateListView();
        }

        private void InitCtrlValue()
        {
            txtArea.SetValue(0); // Area
            txtIy.SetValue(0); // Iy
            txtRy.SetValue(0); // Ry
        }
        /// <summary>
        /// Rebuilds the list from the stored keys; a count of zero or less leaves it empty, and
        /// rows are added unselected.
        /// </summary>
        private void InitList()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            docPoint.isConnectDB();
            lstAttr.Items.Clear();
            
            uint[] keyList;
            if (docPoint.attrAdapter.GetStffKeyList(out keyList) > 0)
            {
                foreach (uint key in keyList)
                {
                    InsertItem(key, false);
                }
            }
        }

        /// <summary>
        /// The row text is the key in decimal; DeleteItem, ModifyItem and the button handlers parse
        /// it back, so this format must stay numeric. If GetStff fails, no row is added.
        /// </summary>
        private void InsertItem(uint key, bool bselect)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            docPoint.isConnectDB();

            gdbAdapter.T_STFF_CS attribute = new gdbAdapter.T_STFF_CS();
            if (!docPoint.attrAdapter.GetStff(key, attribute))
            {
                return;
            }

            ListViewItem lstItem = new ListViewItem();
            lstItem.Text = key.ToString();
            lstItem.SubItems.Add(attribute.strName);
            lstItem.Selected = bselect;
            lstAttr.Items.Add(lstItem);
        }

        /// <summary>
        /// Finds the row by parsing each row's text and stops at the first match, so the collection
        /// is not enumerated after removal.
        /// </summary>
        private void DeleteItem(uint key)
        {
            uint htemp;

            foreach (ListViewItem lstItem in lstAttr.Items)
            {
                if (uint.TryParse(lstItem.Text, out htemp) == true)
                {
                    if (htemp == key)
                    {
                        lstAttr.Items.Remove(lstItem);
                        break;
                    }
                }
            }

            // Runs even when no row matched the key, clearing the select button's keys.
            btnSelectElements.DeselectSelectedKeys();
        }

        /// <summary>
        /// Rereads the attribute for the key and writes its name into the last subitem, the Name
        /// column, then selects the row.
        /// </summary>
        private void ModifyItem(uint oldKey)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;

            gdbAdapter.T_STFF_CS attribute = new gdbAdapter.T_STFF_CS();
            if (!docPoint.attrAdapter.GetStff(oldKey, attribute))
            {
                return;
            }

            uint lKey;

            foreach (ListViewItem lstItem in lstAttr.Items)
            {
                if (uint.TryParse(lstItem.Text, out lKey) == true)
                {
                    if (oldKey == lKey)
                    {
                        lstItem.Selected = true;
                        lstItem.Text = oldKey.ToString();
                        lstItem.SubItems[lstItem.SubItems.Count - 1].Text = attribute.strName;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// With no selected row, the select button's keys are cleared. Otherwise a row text that
        /// fails to parse leaves key at 0, and a failed GetStff leaves the fields unchanged.
        /// </summary>
        private void UpdateListView()
        {
            if (lstAttr.SelectedItems.Count < 1)
            {
                btnSelectElements.DeselectSelectedKeys();
                return;
            }

            uint key = 0;

            ListViewItem lstItem = lstAttr.SelectedItems[0];

            uint.TryParse(lstItem.Text, out key);

            gdbAdapter.T_STFF_CS attribute = new gdbAdapter.T_STFF_CS();
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if(!docPoint.isConnectDB()) return;

            if (!docPoint.attrAdapter.GetStff(key, attribute))
            {
                return;
            }

            _bListChange = true;

            txtName.Text = attribute.strName;
            // nType 0 maps to 2D elements and combo index 0; any other value maps to meshes and
            // index 1, matching what btnOk_Click and btnModify_Click store.
            if (attribute.nType == 0)   //요소
            {
                cmbType.SelectedIndex = 0;
                btnSelectElements.SelectType = SelectType._2DELEM;
                btnSelectElements.SetSelectedKeyList(attribute.aElemK);
            }
            else//요소망
            {
                cmbType.SelectedIndex = 1;
                btnSelectElements.SelectType = SelectType._MESH;
                btnSelectElements.SetSelectedKeyList(attribute.aMeshK);
            }

            _bListChange = false;
        }

        /// <summary>
        /// Sets the unit kinds for the value boxes and their labels, area, stiffness and length,
        /// before the list is filled.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            txtArea.SetUnitType(gdbAdapter.D_UNITSYS._AREA);
            unitArea.SetUnitType(gdbAdapter.D_UNITSYS._AREA);

            txtIy.SetUnitType(gdbAdapter.D_UNITSYS._STIF);
            unitIy.SetUnitType(gdbAdapter.D_UNITSYS._STIF);

            txtRy.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            unitRy.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);

            // Setting index 0 fires cmbType_SelectedIndexChanged, which sets the select type to 2D
            // elements because _bListChange is false here.
            cmbType.SelectedIndex = 0;

            InitList();
        }

        /// <summary>
        /// Matches the chosen item by its localized text, so it depends on ApplyLanguage using the
        /// same string ids.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bListChange) return;

            string strTemp = cmbType.SelectedItem.ToString();

            if (strTemp == TM._LS("IDS_ADP_SELCCTRL_2DELEM"))   // 요소
            {
                btnSelectElements.SelectType = SelectType._2DELEM;
                return;
            }
            else if (strTemp == TM._LS("IDS_MESH"))
            {
                btnSelectElements.SelectType = SelectType._MESH;
                return;
            }
        }

        /// <summary>
        /// Requires at least one selected key and a name that is not blank after trimming before
        /// anything is stored.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            List<uint> selectKeys = btnSelectElements.GetSelectedKeyList();
            if (selectKeys.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_SWX_CMD_STIFFNESS_NO_SELECT_ERROR"), DBAdapter.GetProductName());
                return;
            }

            string strName = txtName.Text;
            strName = strName.Trim();

            if (strName == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;
            
            gdbAdapter.T_STFF_CS ast = new gdbAdapter.T_STFF_CS();
            ast.strName = txtName.Text;

            // The stored type follows the select button's current type, not the combo text: 0 with
            // element keys, 1 with mesh keys.
            if (btnSelectElements.SelectType == SelectType._2DELEM)   // 요소
            {
                ast.nType = 0;
                ast.aElemK = selectKeys;
            }
            else
            {
                ast.nType = 1;
                ast.aMeshK = selectKeys;
            }

            // The list is not touched here; the new row appears when notifyUpdate receives
            // STFF_ADD for the new key.
            docPoint.attrAdapter.AddStff(ast);
        }

        /// <summary>
        /// Needs selected keys, a selected row and a non-blank name; the row's key text picks the
        /// attribute that SetStff replaces.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            List<uint> selectKeys = btnSelectElements.GetSelectedKeyList();
            if (selectKeys.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_SWX_CMD_STIFFNESS_NO_SELECT_ERROR"), DBAdapter.GetProductName());
                return;
            }

            if (lstAttr.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_SWW_CMD_STIFFNESS_NO_STIFFNESS"), DBAdapter.GetProductName());
                return;
            }

            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return;
            }

            uint key = 0;
            ListViewItem lstItem = lstAttr.SelectedItems[0];// 항상 SelectedItem이 1개라 [0]을불러온다
            uint.TryParse(lstItem.Text, out key);

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;

            gdbAdapter.T_STFF_CS ast = new gdbAdapter.T_STFF_CS();
            ast.strName = txtName.Text;

            if (btnSelectElements.SelectType == SelectType._2DELEM)   // 요소
            {
                ast.nType = 0;
                ast.aElemK = selectKeys;
            }
            else
            {
                ast.nType = 1;
                ast.aMeshK = selectKeys;
            }

            // The row's name is refreshed later through the STFF_MFS command in notifyUpdate.
            docPoint.attrAdapter.SetStff(key, ast);
        }

        /// <summary>
        /// Checks selected keys and a selected row before deleting; only the row's key is passed to
        /// DelStff.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            List<uint> selectKeys = btnSelectElements.GetSelectedKeyList();
            if (selectKeys.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_SWX_CMD_STIFFNESS_NO_SELECT_ERROR"), DBAdapter.GetProductName());
                return;
            }

            if (lstAttr.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_SWW_CMD_STIFFNESS_NO_STIFFNESS"), DBAdapter.GetProductName());
                return;
            }

            uint key = 0;
            ListViewItem lstItem = lstAttr.SelectedItems[0];// 항상 SelectedItem이 1개라 [0]을불러온다
            uint.TryParse(lstItem.Text, out key);

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;

            // The row is removed later through the STFF_DEL command in notifyUpdate.
            docPoint.attrAdapter.DelStff(key);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clears the select button's chosen keys; the name, type and list are left as they
            // are.
            btnSelectElements.DeselectSelectedKeys();
        }

        private void lstAttr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change that leaves nothing selected is ignored, so clicking off a row keeps the
            // fields that were loaded from it.
            if (lstAttr.SelectedItems.Count < 1) return;
            
            UpdateListView();
        }
    }
}
