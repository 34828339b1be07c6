/*
 * Base form for CAD drawing dialogs. While the form is open it listens for the view controller's
 * CAD-mode-ended event. Before closing it cancels CAD mode on the main form and unsubscribes.
 */
namespace CymeVio
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml.Serialization;

	using GTS2D_adp;
	public class GeomDrawForm : SFormBase
	{
		uint _selKey;
		public UInt32 SelKey
		{
			get { return _selKey; }
			set
			{
				_selKey = value;
				// Derived forms hear every assignment, even of an unchanged key.
				SelKeyChanged();
			}
		}
		protected virtual void SelKeyChanged() { }

		protected override void OnLoad(EventArgs e)
		{
			var vCtrl = ViewCtrl.Instance;
			vCtrl.CadModeEnded += CadModeEnded;
			base.OnLoad(e);
		}
		protected override void OnClosing(CancelEventArgs e)
		{
			DBAdapter doc = DBAdapter.GetDocPoint();
			FormMainBase mainForm = doc.CtrlManager.FormMain;
			mainForm.CancelCadMode();
			var vCtrl = ViewCtrl.Instance;
			vCtrl.CadModeEnded -= CadModeEnded;
			base.OnClosing(e);
		}
		protected virtual void CadModeEnded()
		{
			if (selfClose)
				Close();
		}
		bool selfClose = false;
	}
}
