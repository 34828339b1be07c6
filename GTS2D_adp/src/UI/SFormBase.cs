using System;
using System.Windows.Forms;
using MLib;

namespace GTS2D_adp
{
    /// <summary>
    /// Base of the model dialogs. A dialog sets its texts in ApplyLanguage (again whenever the language
    /// changes while its window exists), prepares its controls in InitCtrls, shows the model's data
    /// in Data2Dlg and checks and takes the user's input in Dlg2Data (false keeps the dialog open).
    /// Each dialog wires its own OK/Apply/Cancel buttons: OK and Apply call Dlg2Data and write through
    /// the adapters, OK then closes with DialogResult.OK; Cancel/Close closes with DialogResult.Cancel.
    /// Escape closes a dialog that has no cancel button of its own.
    /// </summary>
    public class SFormBase : MFormBase
    {
        sealed class LanguageHook : ObserverLanguage
        {
            readonly SFormBase _form;
            public LanguageHook(SFormBase form) { _form = form; }
            public void LangUpdate() { if (!_form.IsDisposed) _form.ApplyLanguage(); }
        }

        readonly LanguageHook _langHook;

        public SFormBase()
        {
            _langHook = new LanguageHook(this);
        }

        protected virtual void ApplyLanguage() { }

        public virtual void InitCtrls() { }

        public virtual void Data2Dlg() { }

        public virtual bool Dlg2Data() { return true; }

        /// <summary>Tells the user something in a message box over this dialog, titled with the product name.</summary>
        protected void ShowMsgBox(string text) { MessageBox.Show(this, text, DBAdapter.GetProductName()); }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            TM.INSTANCE.LangAttach(_langHook);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            TM.INSTANCE.LangDetach(_langHook);
            base.OnHandleDestroyed(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape && CancelButton == null && TopLevel)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
