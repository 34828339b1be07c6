/*
 * A dialog that copies one source stage's Sctl data onto a checked set of other stages. InitCtrls
 * fills the combo only with stages for which ExistSctl is true, then InitTargetList lists every
 * other stage as a checked row with a status mark and the stage key stored in its last subitem.
 * Changing the combo rebuilds that list, except while _isListUpdate is set during filling. Copy
 * gathers the checked keys through Dlg2Data, calls CopyStagSctl4Flip, and closes with OK only when
 * that call returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using MLib;
using GTS2D_adp;

using gdbAdapter;

namespace CymeVio{
	public class FlipSctlCopyForm:SFormBase{

    // ------------------------------------------------------------------------=
    // 필드
    // ------------------------------------------------------------------------=
    private bool _isListUpdate=false;  // 리스트 업데이트 중일 때...

    // ------------------------------------------------------------------------=
    // 프로퍼티
    // ------------------------------------------------------------------------=
    internal uint SelKey{
        get { return _selKey; }
        set { _selKey=value; }
    }
    /// <summary>
    /// A value of 0 means no preset, so InitCtrls selects the first combo entry instead of
    /// searching by key.
    /// </summary>
    private uint _selKey=0;

		// 생성자
		public FlipSctlCopyForm():base(){
			InitializeComponent();
      this.ApplyLanguage();
		} // End of constructor FlipSctlCopyForm

    // ----------------------------------------------------------------------
    // 폼 공통 메소드
    // ----------------------------------------------------------------------
    // 언어 설정
    protected override void ApplyLanguage(){
      grpSource.Text = TM._LS("IDS_SRC_STAGE");
      grpTarget.Text = TM._LS("IDS_TARGET_COPY_STAGE");
      btnClose.Text = TM._LS("IDS_CLOSE");
      btnCopy.Text = TM._LS("IDS_DOCOPY");
      btnSelectAll.Text = TM._LS("IDS_SELECT_ALL");
      btnDeselectAll.Text = TM._LS("IDS_DESELECT_ALL");

      columnHeader2.Text = TM._LS("IDS_STAGE");
      columnHeader3.Text = TM._LS("IDS_DATA");

      this.Text = TM._LS("IDS_COPY_SCTL");
    } // End of method ApplyLanguage

    // 시궁단계 해석 및 출력제어 자료 복사 화면에 필요한 성분 초기화
    public override void InitCtrls(){
      cmbStage.ResetItem();
      DBAdapter dbAdp = DBAdapter.GetDocPoint();
      // Without a database connection the method returns silently, leaving the combo empty and the
      // target list not built.
      if (!dbAdp.isConnectDB()){ return; }

      uint[] stagKeyList = null;
      if (dbAdp.stagAdapter.GetStagKeyList(out stagKeyList) < 1){
        MessageBox.Show(TM._LS("IDS_NOT_EXIST_INPUT_STAGE"), DBAdapter.GetProductName()); return;
      }

      List<uint> srcStgList=new List<uint>();
      foreach (uint stagKey in stagKeyList){
        // Only stages that already hold Sctl data can be a copy source; the rest are dropped here,
        // and the dialog reports an error if none remain.
        if (dbAdp.stagAdapter.ExistSctl(stagKey)){ srcStgList.Add(stagKey); }
      }
      if (srcStgList.Count < 1){
        MessageBox.Show(TM._LS("IDS_NOT_EXIST_SCTL_STAGE"), DBAdapter.GetProductName()); return;
      }
      srcStgList.TrimExcess();

      // Setting SelectedIndex raises SelectedIndexChanged, which would rebuild the target list
      // mid-fill; the flag suppresses that so InitTargetList runs once at the end.
      _isListUpdate=true;  // 섞이지 않도록...
        
      {  // 시공단계 초기화
        T_STAG_D_CS dTStag=new T_STAG_D_CS();
        foreach (uint stagKey in srcStgList){
          // Stages whose GetStag call fails are skipped, so the combo may hold fewer entries than
          // srcStgList.
          if (dbAdp.stagAdapter.GetStag(stagKey, dTStag)){
            cmbStage.AddItem(stagKey, dTStag.strName);
          }
        }
        if (SelKey > 0){
          cmbStage.SetCurrentSelByKey(SelKey);
        } else {
          cmbStage.SelectedIndex=0;
        }
      }
      _isListUpdate=false;  // 리스트 업데이트 끝

      InitTargetList();  // 시공단계 목상을 초기화
    } // End of method InitCtrls

    // 데이터를 다이얼로그에 출력
    public override void Data2Dlg() {

    } // End of method Data2Dlg

    // 다이얼로그로부터 데이터를 받음
    public override bool Dlg2Data(){
      DBAdapter dbAdp=DBAdapter.GetDocPoint();
      if (!dbAdp.isConnectDB()){ return false; }

      uint srcStag=cmbStage.GetCurSelKey();

      List<uint> targetStag=new List<uint>();
      uint tgtKey;
      foreach (ListViewItem item in lstTarget.Items){
        if (item.Checked){
          tgtKey=0;
          // The key is read from the last subitem, which InitTargetList writes last; unparsable
          // text or a key of 0 is ignored even when checked.
          if (uint.TryParse(item.SubItems[item.SubItems.Count - 1].Text, out tgtKey) && tgtKey >= 1){ targetStag.Add(tgtKey); }
        }
      }
      if (targetStag.Count < 1){
        MessageBox.Show(TM._LS("IDS_NOT_EXIST_TARGET_COPY_STAGE"), DBAdapter.GetProductName()); return false;
      }
      targetStag.TrimExcess();

      // The copy result is returned directly, and OnClickedBtnCopy closes the dialog only when it
      // is true.
      return dbAdp.stagAdapter.CopyStagSctl4Flip(srcStag, targetStag.ToArray());
    } // End of method Dlg2Data

    // ----------------------------------------------------------------------
    // 내부 메소드
    // ----------------------------------------------------------------------
    private void InitTargetList(){
      lstTarget.Items.Clear();
      // The current source key is read first so the source stage is left out of its own target
      // list.
      uint srcStag=cmbStage.GetCurSelKey();

      DBAdapter dbAdp=DBAdapter.GetDocPoint();
      if (!dbAdp.isConnectDB()){ return; }

      uint[] stagKeyList=null;
      if (dbAdp.stagAdapter.GetStagKeyList(out stagKeyList) < 1){ return; }

      T_STAG_D_CS dTStag=new T_STAG_D_CS();
      string strSctlState;
      ListViewItem item;
      foreach (uint stagKey in stagKeyList){
        // With stage keys {1, 2, 3} and source 2, only stages 1 and 3 become rows.
        if (stagKey != srcStag && dbAdp.stagAdapter.GetStag(stagKey, dTStag)){
          strSctlState="-";
          // "O" marks a target that already has Sctl data, which the copy would overwrite; "-"
          // marks one that has none.
          if (dbAdp.stagAdapter.ExistSctl(stagKey)){ strSctlState="O"; }
          item=new ListViewItem();
          item.Checked=true;
          // Subitem 0 is the empty checkbox column, so the name falls under the stage column, the
          // state under the data column, and the key lands in a fourth subitem that has no header
          // and is not shown.
          item.SubItems.Add(dTStag.strName);
          item.SubItems.Add(strSctlState);
          item.SubItems.Add(stagKey.ToString());
          lstTarget.Items.Add(item);
        }
      }
    } // End of method InitTargetList

    // ----------------------------------------------------------------------
    // 이벤트 핸들러
    // ----------------------------------------------------------------------
    private void OnLoadForm(object sender, EventArgs e){
      InitCtrls();
      Data2Dlg();
    } // End of method OnLoadForm

    private void OnSelectedIndexChangedCmbStage(object sender, EventArgs e){
      // Ignores index changes raised while InitCtrls is filling the combo.
      if (_isListUpdate){ return; }
      InitTargetList();  // 시공단계 목상을 초기화
    } // End of method OnSelectedIndexChangedCmbStage

    private void OnClickedBtnSelectAll(object sender, EventArgs e){
      for (int i=0; i < lstTarget.Items.Count; i++){
        lstTarget.Items[i].Checked=true;
      }
    } // End of method OnClickedBtnSelectAll

    private void OnClickedBtnDeselectAll(object sender, EventArgs e) {
      for (int i = 0; i < lstTarget.Items.Count; i++) {
        lstTarget.Items[i].Checked = false;
      }
    } // End of method OnClickedBtnDeselectAll

    private void OnClickedBtnCopy(object sender, EventArgs e) {
      // On failure, including when no target is checked, the dialog stays open so the user can
      // adjust the selection.
      if (!Dlg2Data()){ return; }

      this.DialogResult = DialogResult.OK;
      this.Close();
    } // End of method OnClickedBtnCopy

    private void OnClickedBtnClose(object sender, EventArgs e) {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    } // End of method OnClickedBtnClose

		// 사용되는 자원을 해제
		protected override void Dispose(bool disposing){
			if (disposing && (components != null)) { components.Dispose(); }
			base.Dispose(disposing);
		} // End of method Dispose
		
		/// <summary>
		/// Lays out the source combo, the checkbox target list and the four buttons, and wires
		/// their event handlers.
		/// </summary>
		private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.grpSource = new System.Windows.Forms.GroupBox();
      this.cmbStage = new MLib.MComboBoxStrNData(this.components);
      this.grpTarget = new System.Windows.Forms.GroupBox();
      this.btnDeselectAll = new System.Windows.Forms.Button();
      this.btnSelectAll = new System.Windows.Forms.Button();
      this.btnClose = new System.Windows.Forms.Button();
      this.btnCopy = new System.Windows.Forms.Button();
      this.lstTarget = new System.Windows.Forms.ListView();
      this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.grpSource.SuspendLayout();
      this.grpTarget.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpSource
      // 
      this.grpSource.Controls.Add(this.cmbStage);
      this.grpSource.Location = new System.Drawing.Point(12, 12);
      this.grpSource.Name = "grpSource";
      this.grpSource.Size = new System.Drawing.Size(279, 54);
      this.grpSource.TabIndex = 0;
      this.grpSource.TabStop = false;
            this.grpSource.Text = "원본 시공단계";
      // 
      // cmbStage
      // 
            this.cmbStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbStage.FormattingEnabled = true;
      this.cmbStage.IsMeasuring = true;
      this.cmbStage.Location = new System.Drawing.Point(7, 21);
      this.cmbStage.Name = "cmbStage";
      this.cmbStage.Size = new System.Drawing.Size(266, 20);
      this.cmbStage.TabIndex = 0;
            this.cmbStage.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedCmbStage);
      // 
      // grpTarget
      // 
      this.grpTarget.Controls.Add(this.lstTarget);
      this.grpTarget.Controls.Add(this.btnDeselectAll);
      this.grpTarget.Controls.Add(this.btnSelectAll);
      this.grpTarget.Location = new System.Drawing.Point(13, 73);
      this.grpTarget.Name = "grpTarget";
      this.grpTarget.Size = new System.Drawing.Size(278, 367);
      this.grpTarget.TabIndex = 1;
      this.grpTarget.TabStop = false;
      this.grpTarget.Text = "복사할 시공단계";
      // 
      // btnDeselectAll
      // 
      this.btnDeselectAll.Location = new System.Drawing.Point(141, 335);
      this.btnDeselectAll.Name = "btnDeselectAll";
      this.btnDeselectAll.Size = new System.Drawing.Size(131, 23);
      this.btnDeselectAll.TabIndex = 2;
      this.btnDeselectAll.Text = "전체선택해제";
      this.btnDeselectAll.UseVisualStyleBackColor = true;
      this.btnDeselectAll.Click += new System.EventHandler(this.OnClickedBtnDeselectAll);
      // 
      // btnSelectAll
      // 
      this.btnSelectAll.Location = new System.Drawing.Point(7, 335);
      this.btnSelectAll.Name = "btnSelectAll";
      this.btnSelectAll.Size = new System.Drawing.Size(131, 23);
      this.btnSelectAll.TabIndex = 1;
      this.btnSelectAll.Text = "전체선택";
      this.btnSelectAll.UseVisualStyleBackColor = true;
      this.btnSelectAll.Click += new System.EventHandler(this.OnClickedBtnSelectAll);
      // 
      // btnClose
      // 
      this.btnClose.Location = new System.Drawing.Point(216, 446);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(75, 23);
      this.btnClose.TabIndex = 3;
      this.btnClose.Text = "닫기";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.OnClickedBtnClose);
      // 
      // btnCopy
      // 
      this.btnCopy.Location = new System.Drawing.Point(135, 446);
      this.btnCopy.Name = "btnCopy";
      this.btnCopy.Size = new System.Drawing.Size(75, 23);
      this.btnCopy.TabIndex = 2;
      this.btnCopy.Text = "복사하기";
      this.btnCopy.UseVisualStyleBackColor = true;
      this.btnCopy.Click += new System.EventHandler(this.OnClickedBtnCopy);
      // 
      // lstTarget
      // 
      this.lstTarget.CheckBoxes = true;
      this.lstTarget.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
      this.lstTarget.FullRowSelect = true;
      this.lstTarget.GridLines = true;
      this.lstTarget.HideSelection = false;
      this.lstTarget.ShowItemToolTips = true;
      this.lstTarget.Location = new System.Drawing.Point(7, 21);
      this.lstTarget.Name = "lstTarget";
      this.lstTarget.Size = new System.Drawing.Size(265, 308);
      this.lstTarget.TabIndex = 0;
      this.lstTarget.UseCompatibleStateImageBehavior = false;
      this.lstTarget.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "";
      this.columnHeader1.Width = 22;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "시공단계";
      this.columnHeader2.Width = 161;
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "데이터";
      this.columnHeader3.Width = 54;
      // 
      // FlipSctlCopyForm
      // 
      this.AcceptButton = this.btnCopy;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(305, 484);
      this.Controls.Add(this.btnCopy);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.grpTarget);
      this.Controls.Add(this.grpSource);
      this.Name = "FlipSctlCopyForm";
            this.Text = "시공단계 해석 및 출력제어 데이터 복사";
      this.Load += new System.EventHandler(this.OnLoadForm);
      this.grpSource.ResumeLayout(false);
      this.grpTarget.ResumeLayout(false);
      this.ResumeLayout(false);

		} // End of method InitializeComponent

		// 코드 편집기에서만 사용됨
    private IContainer components;
    private GroupBox grpSource;
    private MComboBoxStrNData cmbStage;
    private GroupBox grpTarget;
    private Button btnDeselectAll;
    private Button btnSelectAll;
    private Button btnClose;
    private Button btnCopy;
    private ListView lstTarget;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private ColumnHeader columnHeader3;
	} // End of class FlipSctlCopyForm
} // End of namespace CymeVio
