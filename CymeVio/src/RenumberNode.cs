/*
 * Collects renumbering options for nodes and/or elements and passes them to the mesh adapter's
 * RenumberingNodeElem. The node and element check box handlers keep at least one target checked,
 * and ChangeObjectType switches the selection button between element and node picking. On load,
 * the title follows the stored type and InitCtrls resets the combo boxes and enable states. OK
 * runs Dlg2Data and, only when it succeeds, clears the picked keys and closes with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// 번호 재정렬을 위한 폼 클래스입니다.
    /// </summary>
    public partial class RenumberNode : SFormBase
    {
        /// <summary>
        /// Set through formType. A value of 1 gives the node title and 2 the element title in
        /// RenumberNode_Load; other values keep the title set by ApplyLanguage.
        /// </summary>
        private int _type;

        /// <summary>
        /// 요소 타입(대상)을 설정하는 속성입니다.
        /// 체크박스가 초기화된 후에만 UI 갱신이 일어납니다.
        /// </summary>
        public int formType
        {
            set
            {
                _type = value;
                // If the controls do not exist yet, only _type is stored, and the load handler
                // still reads it.
                if (chkElements != null)
                {
                    // A value of 1 leaves only nodes checked and 2 only elements; any other value
                    // leaves both unchecked.
                    chkNodes.Checked = (_type == 1);
                    chkElements.Checked = (_type == 2);
                    ChangeObjectType();
                }
            }
        }

        /// <summary>
        /// 기본 생성자. UI 초기화와 언어 적용.
        /// </summary>
        public RenumberNode()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        /// <summary>
        /// UI 텍스트를 리소스에서 로드하여 적용합니다.
        /// </summary>
        protected override void ApplyLanguage()
        {
            grpTarget.Text = TM._LS("IDS_CMD_RENUMBERNODE_TARGET");

            // ChangeObjectType sets rdoSelect's text, so that radio button gets no direct
            // assignment here.
            ChangeObjectType();

            rdowhich.Text = TM._LS("IDS_CMD_RENUMBERNODE_WHICH");

            chkElements.Text = TM._LS("IDS_ELEMENT");
            chkNodes.Text = TM._LS("IDS_NODE");
            lblNewstartingID.Text = TM._LS("IDS_CMD_RENUMBERNODE_NEW_ID");
            rdoDescending.Text = TM._LS("IDS_CMD_RENUMBERNODE_DESC");
            rdoAscending.Text = TM._LS("IDS_CMD_RENUMBERNODE_ASC");

            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CANCEL");

            grpReference.Text = TM._LS("IDS_CMD_RENUMBERNODE_REFERENCE");
            btnSelectElements.Text = TM._LS("IDS_CMD_SELECT_ELEMENT");

            lblFirst.Text = TM._LS("IDS_CMD_RENUMBERNODE_FIRST");
            lblSecond.Text = TM._LS("IDS_CMD_RENUMBERNODE_SECOND");

            Text = TM._LS("IDS_CMD_RENUMBERNODE");
        }

        /// <summary>
        /// UI 컨트롤의 초기 상태를 세팅합니다.
        /// </summary>
        public override void InitCtrls()
        {
            // Setting index 0 picks "+X" and raises cmbFirst_SelectedIndexChanged, which keeps
            // cmbSecond on its Z list.
            cmbFirst.SelectedIndex = 0;
            cmbSecond.SelectedIndex = 0;

            txtElements.Enabled = chkElements.Checked;
            txtNodes.Enabled = chkNodes.Checked;
            btnSelectElements.Enabled = rdoSelect.Checked;

            ChangeObjectType();
        }

        /// <summary>
        /// 폼 입력(UI) -> 데이터베이스로 번호 재정렬 수행
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return false;

            // 입력값 검증 및 파싱
            int nodeStartID = 0;
            // An empty box is accepted and keeps start ID 0. Any other text must parse as an int:
            // "12" gives 12, while "1a" shows the error and stops before renumbering.
            if (txtNodes.Text != "" && !int.TryParse(txtNodes.Text, out nodeStartID))
            {
                MessageBox.Show(TM._LS("IDS_CMD_RENUMBERNODE_ERR_NUMBER_ONLY"), DBAdapter.GetProductName());
                return false;
            }

            int elemStartID = 0;
            if (txtElements.Text != "" && !int.TryParse(txtElements.Text, out elemStartID))
            {
                MessageBox.Show(TM._LS("IDS_CMD_RENUMBERNODE_ERR_NUMBER_ONLY"), DBAdapter.GetProductName());
                return false;
            }

            // The keys are read whichever radio button is checked; the which value sent with them
            // records which mode the user chose.
            var targetKeyList = btnSelectElements.GetSelectedKeyList();  // 선택 대상 ID (요소/노드 공용)

            // Ascending maps to 0 and descending to 1; whole model maps which to 0 and selection
            // to 1.
            int order = rdoAscending.Checked ? 0 : 1;
            int which = rdowhich.Checked ? 0 : 1;

            // These raw indices depend on the current item lists: cmbSecond index 0 is "+Z" while
            // cmbFirst is on an X entry, and "+X" while it is on a Z entry.
            int axis1 = cmbFirst.SelectedIndex;
            int axis2 = cmbSecond.SelectedIndex;

            // 실제 번호 재정렬 수행
            if (!db.meshAdapter.RenumberingNodeElem(axis1, axis2,
                order, chkNodes.Checked, nodeStartID,
                chkElements.Checked, elemStartID,
                which, targetKeyList))
            {
                return false;
            }

            // Reached only after renumbering succeeds; any earlier false return leaves the
            // selection unchanged.
            db.SelectControl.DeselectAll(this);
            return true;
        }

        /// <summary>
        /// 선택 대상(노드/요소)에 따라 선택 타입과 라벨 텍스트 변경
        /// </summary>
        private void ChangeObjectType()
        {
            // Elements take priority: when both boxes are checked the button picks elements, and
            // it picks nodes only when the element box is clear.
            if (chkElements.Checked)
            {
                btnSelectElements.SelectType = SelectType.Element;
                rdoSelect.Text = TM._LS("IDS_CMD_SELECT_ELEMENT");
            }
            else
            {
                btnSelectElements.SelectType = SelectType.Node;
                rdoSelect.Text = TM._LS("IDS_SELECT_NODE");
            }
        }

        /// <summary>
        /// 폼 로드 시 타이틀 및 초기 상태 세팅
        /// </summary>
        private void RenumberNode_Load(object sender, EventArgs e)
        {
            // 제목/타입 표시
            if (_type == 1)
            {
                Text = TM._LS("IDS_CMD_RENUMBERNODE");
            }
            else if (_type == 2)
            {
                Text = TM._LS("IDS_CMD_ELEMRENUMBERNODE");
            }

            InitCtrls();
        }

        /// <summary>
        /// OK 버튼: 유효성 통과 시 닫기
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open with its selection kept, so the input can be
            // corrected.
            if (Dlg2Data())
            {
                btnSelectElements.DeselectSelectedKeys();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// 취소 버튼
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 기준축 1차 변경 시 2차 목록을 상호 제한적으로 구성
        /// 예) 1차가 X계열이면 2차는 Z계열만 허용, 그 반대도 동일
        /// </summary>
        private void cmbFirst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 0–1 are the X entries and 2–3 the Z entries. The list is rebuilt only when
            // its first item is on the same axis as the new choice. For example, "+X" to "-Z"
            // swaps in +X/-X, while "+X" to "-X" keeps the second choice.
            if (cmbFirst.SelectedIndex < 2) // X 계열
            {
                if ((string)cmbSecond.Items[0] == "+X")
                {
                    cmbSecond.Items.Clear();
                    cmbSecond.Items.Add("+Z");
                    cmbSecond.Items.Add("-Z");
                    cmbSecond.SelectedIndex = 0;
                }
            }
            else // Z 계열
            {
                if ((string)cmbSecond.Items[0] == "+Z")
                {
                    cmbSecond.Items.Clear();
                    cmbSecond.Items.Add("+X");
                    cmbSecond.Items.Add("-X");
                    cmbSecond.SelectedIndex = 0;
                }
            }
        }

        private void OnClickedRdoMethod(object sender, EventArgs e)
        {
            // Either radio click clears the picked keys, so returning to selection mode starts
            // empty.
            btnSelectElements.DeselectSelectedKeys();

            btnSelectElements.Enabled = rdoSelect.Checked;
            btnSelectElements.Checked = rdoSelect.Checked;
        }

        private void OnClickedChkElement(object sender, EventArgs e)
        {
            // Unchecking the last target checks it again, so nodes or elements always stays
            // selected.
            if (!chkNodes.Checked && !chkElements.Checked)
            {
                chkElements.Checked = true;
            }

            txtElements.Enabled = chkElements.Checked;

            ChangeObjectType();
        }

        private void OnClickedChkBNode(object sender, EventArgs e)
        {
            if (!chkNodes.Checked && !chkElements.Checked)
            {
                chkNodes.Checked = true;
            }
            txtNodes.Enabled = chkNodes.Checked;

            ChangeObjectType();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is forwarded only when a database is connected and a main form exists;
            // otherwise the request is dropped.
            DBAdapter db = DBAdapter.GetDocPoint();

            if (db.isConnectDB())
            {
                FormMainBase mainFormBase = db.CtrlManager.FormMain;
                if (mainFormBase != null)
                    mainFormBase.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
    }
}
