/*
 * Shows a detail drawing of one selected mesh element, either a 1D element or a 2D shell plate,
 * depending on the type picked in the combo box. When the handle is created, the form joins the
 * Mesh room, the update notifier and the selection control's observers, and it leaves all three
 * when the handle is destroyed. Selection changes arrive through ObserverSelect.notify, which
 * loads the element into m_ElemD, may swap an MPC element for an adjacent joint, registers drawing
 * data and draws. The shared flag m_bClear gates every redraw: Paint, check-box changes and
 * DrawElementDetail draw nothing while it is true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;

namespace CymeVio
{
    public partial class SeeElementDetailForm : SFormBase, DBUpdateConnector, ObserverSelect, RoomMember
    {
        private DBAdapter m_DB;
        private SelectCtrl m_SelectCtrl;
        private ElementDetailDrawer m_ElementDetailDrawer;

        /// <summary>
        /// Key of the element being shown. FindAdjacentJoint can replace it with a joint's key, and
        /// DeselectAll resets it to 0.
        /// </summary>
        private uint m_nSelKey;    
        /// <summary>
        /// Set only from the combo box. It decides which selection keys notify reads and which
        /// drawing path is used.
        /// </summary>
        private GTS2D_adp.SelectType m_SelType;

        /// <summary>
        /// Filled by GetElem in notify. FindAdjacentJoint replaces the whole object with the
        /// joint's data.
        /// </summary>
        private gdbAdapter.T_ELEM_CS m_ElemD = new gdbAdapter.T_ELEM_CS();

        /// <summary>
        /// Starts true so nothing is drawn before the first single-element selection.
        /// </summary>
        private bool m_bClear = true;

        #region 초기화

        public SeeElementDetailForm()
        {
            InitializeComponent();

            ApplyLanguage();

            // Fills m_DB and m_SelectCtrl, which OnHandleCreated, notify and several handlers
            // dereference.
            ConnectDB();
        }

        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void ApplyLanguage()
        {
            grpSelectElement.Text = TM._LS("IDS_CMD_SELECT_ELEMENT");
            lblElementType.Text = TM._LS( "IDS_KIND");
            btnSelectElement.Text = TM._LS("IDS_CMD_SELECT_ELEMENT");

            grpElementInfo.Text = TM._LS("IDS_CMD_DETAIL_INFO");
            chk2DInfo.Text = TM._LS("IDS_CMD_SEE_2D_INFO");
            chk1DInfo.Text = TM._LS("IDS_CMD_SEE_1D_INFO");
            chkDirection.Text = TM._LS("IDS_CMD_SEE_INTERFACE_DIRECTION");
            btnClose.Text = TM._LS("IDS_CLOSE");

            Text = TM._LS("IDS_CMD_SEE_ELEMENT_DETAIL");
        }

        private void ConnectDB()
        {
            m_DB = DBAdapter.GetDocPoint();
            m_SelectCtrl = m_DB.SelectControl;
        }

        /// <summary>
        /// Runs from the Load handler. The drawer is created before the check boxes are set because
        /// setting Checked fires their handlers, and chkDirection_CheckChanged dereferences
        /// m_ElementDetailDrawer.
        /// </summary>
        public override void InitCtrls()
        {
            DrawBox drawBox = new DrawBox(pnlDraw.Width, pnlDraw.Height);
            pnlDraw.Controls.Add(drawBox);

            m_ElementDetailDrawer = new ElementDetailDrawer(drawBox);

            chk2DInfo.Checked = true;
            chk1DInfo.Checked = true;
            chkDirection.Checked = true;

            InitComboBox();

            Dlg2Data();
        }

        /// <summary>
        /// Item keys are SelectType values cast to uint; cmbElementType_SelectedIndexChanged casts
        /// the current key back to SelectType.
        /// </summary>
        private void InitComboBox()
        {
            cmbElementType.ResetItem();

            cmbElementType.BeginUpdate();
            cmbElementType.AddItem((uint)SelectType.Element, TM._LS("IDS_1DELEM"));
            cmbElementType.AddItem((uint)SelectType.WShellPlate, TM._LS("IDS_SWX_COMM_ELEMENT_2D"));
            cmbElementType.EndUpdate();

            // Selecting the first item runs the SelectedIndexChanged handler, so m_SelType starts
            // as Element with all three boxes checked.
            cmbElementType.SelectedIndex = 0;
        }
        #endregion

        #region DB Connector
        /// <summary>
        /// Registration is skipped when no database is connected. OnHandleDestroyed makes the same
        /// check, so additions and removals stay paired.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            if (!m_DB.isConnectDB()) return;

            //RoomManager
            Room room = RoomManager.INSTANCE.RequestRoom(RoomType.Mesh);
            room.Accept(this);

            NotifyCtrl.connect(this);
            m_SelectCtrl.AttachObserver(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            if (!m_DB.isConnectDB()) return;
            Room room = RoomManager.INSTANCE.RequestRoom(RoomType.Mesh);
            room.Remove(this);

            NotifyCtrl.disconnect(this);
            m_SelectCtrl.DettachObserver(this);
        }

        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel) { }

        /// <summary>
        /// Runs on every selection change. The box is cleared first so an old drawing disappears
        /// even on the early returns below.
        /// </summary>
        void ObserverSelect.notify(SelectionNotify selNotify)
        {
            if (!m_DB.isConnectDB()) return;

            m_ElementDetailDrawer.ClearBox(Color.White);

            if (m_SelectCtrl.GetCurSelectCount() == 0)
            {
                m_bClear = true;
                return;
            }

            // Selections under any other type are ignored.
            if (m_SelType != SelectType.Element && m_SelType != SelectType.WShellPlate) return;

            uint[] selKeyArray = m_SelectCtrl.GetCurSelectKeyArray(m_SelType);

            // Zero or several selected keys of the current type leave the drawing empty, and
            // m_bClear keeps later repaints from drawing the stored element again.
            if (selKeyArray.Length != 1)
            {
                m_bClear = true;
                return;
            }

            m_nSelKey = selKeyArray[0];

            // If the element cannot be read, the cleared box stays empty for now.
            if (!m_DB.meshAdapter.GetElem(m_nSelKey, m_ElemD)) return;

            // Must come before UpdateDrawingInfo so that a joint swapped in for an MPC element is
            // the one registered and drawn.
            ModifySelectElement();
            UpdateDrawingInfo();
            DrawElementDetail();
        }

        void RoomMember.CheckIn(ref Room room) { }

        void RoomMember.CheckOut(ref Room room) { }

        /// <summary>
        /// Only Draw echoes redraw, and only while an element is shown; the drawing info is
        /// registered again before drawing.
        /// </summary>
        void RoomMember.Echo(RoomMember Caller, EchoType echoType)
        {
            if (echoType != EchoType.Draw) return;
            if (m_bClear) return;

            UpdateDrawingInfo();
            DrawElementDetail();
        }

        void RoomMember.ReturnEcho(RoomMember Sender, EchoType receiveType) { }
        #endregion

        #region 공용기능 
        /// <summary>
        /// Clears the selection control's selection with this form as caller and stops drawing
        /// until the next single selection.
        /// </summary>
        private void DeselectAll()
        {
            m_SelectCtrl.DeselectAll(this);
            m_nSelKey = 0;
            m_bClear = true;
        }
        #endregion

        #region Update
        /// <summary>
        /// Clears the box and registers drawing data for the current element according to
        /// m_SelType.
        /// </summary>
        private void UpdateDrawingInfo()
        {
            m_ElementDetailDrawer.ClearBox(Color.White);
            // From here on DrawElementDetail draws the registered element, until DeselectAll, the
            // reset button or a selection of no single element sets m_bClear back.
            m_bClear = false;

            switch (m_SelType)
            {
                case SelectType.Element: Update1DElemDrawingInfo(); break;
                case SelectType.WShellPlate: Update2DElemDrawingInfo(); break;
                default: break;
            }
        }

        /// <summary>
        /// Interface and joint elements are registered by key only and leave all three boxes
        /// editable and checked. Any other 1D element is registered with its data and locks the
        /// boxes to 1D-only. Setting Checked here triggers redraws through the check handlers.
        /// </summary>
        private void Update1DElemDrawingInfo()
        {
            if (m_ElemD.nType == gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_2D_INTERFACE ||
                m_ElemD.nType == gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_JOINT ||
                m_ElemD.nType == gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT ||
                m_ElemD.nType == gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT_NSPR)
            {
                m_ElementDetailDrawer.RegisterInterfaceDrawingInfo(m_nSelKey);

                chk2DInfo.Checked = true;
                chk1DInfo.Checked = true;
                chkDirection.Checked = true;

                chk2DInfo.Enabled = true;
                chk1DInfo.Enabled = true;
                chkDirection.Enabled = true;
            }
            else
            {
                m_ElementDetailDrawer.RegisterElementDrawingInfo(m_nSelKey, m_ElemD);

                chk2DInfo.Checked = false;
                chk1DInfo.Checked = true;
                chkDirection.Checked = false;

                chk2DInfo.Enabled = false;
                chk1DInfo.Enabled = false;
                chkDirection.Enabled = false;
            }
        }

        /// <summary>
        /// Shell plates always register the element key together with its data.
        /// </summary>
        private void Update2DElemDrawingInfo()
        {
            m_ElementDetailDrawer.RegisterElementDrawingInfo(m_nSelKey, m_ElemD);
        }
        #endregion

        #region Modify
        /// <summary>
        /// Acts only on the two MPC element types. It searches the elements attached to aNodeK[0]
        /// and then to aNodeK[1] for a joint. For example, if nothing attached to the first entry
        /// is a joint, the second entry is searched; if neither has one, m_ElemD stays the MPC
        /// element.
        /// </summary>
        private void ModifySelectElement()
        {
            if (m_ElemD.nType != gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_MPC && m_ElemD.nType != gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_MPC)
            {
                return;
            }

            if (!m_DB.isConnectDB()) return;

            uint firstElemK = m_ElemD.aNodeK[0];
            if (FindAdjacentJoint(firstElemK)) return;

            uint secondElemK = m_ElemD.aNodeK[1];
            FindAdjacentJoint(secondElemK);
        }

        /// <summary>
        /// Lists the elements attached to the given key and loads each one. The first joint-type
        /// element wins: it replaces m_nSelKey and m_ElemD and becomes the only selected Element,
        /// added with a null caller. Returns false when no attached element is a joint.
        /// </summary>
        private bool FindAdjacentJoint(uint ElemK)
        {
            List<uint> attElemKArray = new List<uint>();
            m_DB.meshAdapter.GetAttatchedElem(ElemK, attElemKArray);

            for (int i = 0; i < attElemKArray.Count; i++)
            {
                gdbAdapter.T_ELEM_CS elemD = new gdbAdapter.T_ELEM_CS();
                m_DB.meshAdapter.GetElem(attElemKArray[i], elemD);

                if (elemD.nType == gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_JOINT ||
                    elemD.nType == gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT ||
                    elemD.nType == gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT_NSPR)
                {
                    m_nSelKey = attElemKArray[i];
                    m_ElemD = elemD;

                    m_SelectCtrl.DeselectAll(null);
                    m_SelectCtrl.AddSelect(null, m_nSelKey, SelectType.Element);

                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Draw
        /// <summary>
        /// Called from Paint, the check-box handlers, notify and Echo. The box is always cleared;
        /// while m_bClear is set, it stays empty.
        /// </summary>
        private void DrawElementDetail()
        {
            m_ElementDetailDrawer.ClearBox(Color.White);

            if (m_bClear) return;
            
            switch (m_SelType)
            {
                case SelectType.Element:
                    // Interface and joint elements draw 2D and 1D parts according to the two check
                    // boxes. Other 1D elements use the plain 1D drawing.
                    if (m_ElemD.nType == gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_2D_INTERFACE ||
                        m_ElemD.nType == gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_JOINT ||
                        m_ElemD.nType == gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT ||
                        m_ElemD.nType == gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT_NSPR)
                    {
                        m_ElementDetailDrawer.DrawWhenSelectingInterface(chk2DInfo.Checked, chk1DInfo.Checked);
                    }
                    else
                    {
                        m_ElementDetailDrawer.DrawWhenSelecting1DElem();
                    }
                    break;

                case SelectType.WShellPlate: m_ElementDetailDrawer.DrawWhenSelecting2DElem(); break;
                default: break;
            }
        }
        #endregion

        #region Event Handler

        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
        }

        private void OnClosingForm(object sender, FormClosingEventArgs e)
        {
            DeselectAll();
        }

        /// <summary>
        /// Deselects first so a key of the previous type is not kept. The select button is then
        /// switched to the new type.
        /// </summary>
        private void cmbElementType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DeselectAll();

            m_SelType = (SelectType)(int)cmbElementType.GetCurSelKey();
            btnSelectElement.SelectType = m_SelType;

            // Shell plates show only 2D information, so the boxes are fixed to that state and
            // disabled.
            if (m_SelType == SelectType.WShellPlate)
            {
                chk2DInfo.Checked = true;
                chk1DInfo.Checked = false;
                chkDirection.Checked = false;

                chk2DInfo.Enabled = false;
                chk1DInfo.Enabled = false;
                chkDirection.Enabled = false;
            }
            else
            {
                chk2DInfo.Checked = true;
                chk1DInfo.Checked = true;
                chkDirection.Checked = true;

                chk2DInfo.Enabled = true;
                chk1DInfo.Enabled = true;
                chkDirection.Enabled = true;
            }
        }

        private void chk2DInfo_CheckChanged(object sender, EventArgs e)
        {
            DrawElementDetail();
        }

        private void chk1DInfo_CheckChanged(object sender, EventArgs e)
        {
            DrawElementDetail();
        }

        private void chkDirection_CheckChanged(object sender, EventArgs e)
        {
            // The local-axis flag is set before redrawing so the new state is used.
            m_ElementDetailDrawer.DRAW_LOCAL_AXIS = chkDirection.Checked;
            DrawElementDetail();
        }

        private void pnlDraw_Wheelled(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Stops drawing of the stored element; the next paint leaves the box empty.
        /// </summary>
        private void btnReset_Clicked(object sender, EventArgs e)
        {
            DeselectAll();
            m_bClear = true;
        }

        /// <summary>
        /// Closing with Cancel also runs OnClosingForm, which clears the selection.
        /// </summary>
        private void btnClose_Clicked(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnPaint(object sender, PaintEventArgs e)
        {
            DrawElementDetail();
        }

        /// <summary>
        /// Help is forwarded to the main form's online help only when a database is connected and
        /// the main form exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (!m_DB.isConnectDB()) return;

            FormMainBase form = m_DB.CtrlManager.FormMain;

            if (form != null) form.ExecuteOnlineHelp(sender, hlpevent);
        }
        #endregion
    }
}
