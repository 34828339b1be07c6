/*
 * A dialog for choosing one stiffness entry. On Load it reads every stiffness key from the
 * connected database, lists each one that can be read, and preselects SelectedKey if it is
 * nonzero, otherwise the first item. OK stores the chosen key in SelectedKey and closes only if
 * that key is nonzero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MLib;
using gdbAdapter;


using GTS2D_adp;

namespace CymeVio
{
  public partial class StructuralPropertyStiffnessSelForm : SFormBase
  {
    /// <summary>
    /// 0 means nothing is chosen. A caller sets this before showing the dialog to preselect an
    /// entry.
    /// </summary>
    private uint _selkey;
    public uint SelectedKey
    {
      get { return _selkey; }
      set { _selkey = value; }
    }

    public StructuralPropertyStiffnessSelForm()
    {
      InitializeComponent();
      ApplyLanguage();
    }

    protected override void ApplyLanguage()
    {
      Text = TM._LS("IDS_SWX_CMD_STIFFNESS");
      lblStiffness.Text = TM._LS("IDS_DYNA_DAMPINGRATIO_STIFFCOEF");
      btnOK.Text = TM._LS("IDS_OK");
      btnClose.Text = TM._LS("IDS_CLOSE");
    }

    private void OnLoadForm(object sender, EventArgs e)
    {
      DBAdapter dbAdpt = DBAdapter.GetDocPoint();
      if (!dbAdpt.isConnectDB())
        return;
      // 스프링 물성 넣기
      uint[] nKey;
      int nCount = dbAdpt.attrAdapter.GetStffKeyList(out nKey);
      T_STFF_CS aStff = new T_STFF_CS();
      List<uint> aKey = new List<uint>();
      List<String> aValue = new List<string>();
      for (int i = 0; i < nCount; i++)
      {
        // Keys whose record cannot be read are skipped, so aKey and aValue stay the same length
        // and aligned. The single aStff is reused for every key.
        if (dbAdpt.attrAdapter.GetStff(nKey[i], aStff))
        {
          // For example, key 3 with name Steel gives the entry "3:Steel".
          String str = nKey[i].ToString() + ":" + aStff.strName;
          aKey.Add(nKey[i]);
          aValue.Add(str);
        }
      }
      this.cmbStiffness.AddItems(aKey, aValue);

      // 기존 선택된 강선계수 선택해주기.
      if (_selkey == 0)
      {
        if (aKey.Count > 0)
          this.cmbStiffness.SelectedIndex = 0;
      }
      else
      {
          this.cmbStiffness.SetCurrentSelByKey(this._selkey);
      }

    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      _selkey = this.cmbStiffness.GetCurSelKey();
      // _selkey has already been overwritten with 0 here, so the message shows and the dialog
      // stays open.
      if (_selkey == 0)
      {
        MessageBox.Show(
          TM._LS("IDS_SWW_CMD_STIFFNESS_NO_STIFFNESS"),
          DBAdapter.GetProductName());
        return;
      }

      this.DialogResult = DialogResult.OK;
      this.Close();
    }

  }
}
