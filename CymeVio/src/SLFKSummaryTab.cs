/*
 * Tab page that builds an SLFKSummaryGrid when it loads, hands it to the base class through
 * SetFristControl, and lays it out against the warning label, whose text SetText re-localizes at
 * construction.
 */
using System;
using System.Windows.Forms;

using MLib;
using GTS2D_adp;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
	public partial class SLFKSummaryTab : SLFKDesignPostTab
	{
		public SLFKSummaryTab() : base(null)
		{
			InitializeComponent();
			this.InitTab();
			SetText();
		}//

		public void SetText()
		{
			this.laWarn.Text = TM._LS("IDS_SOIL_RESULT_TABLE_WARNING");
		}//

		private void SLFKSummaryTable_Load(object sender, EventArgs e)
		{
			SLFKSummaryGrid grid = new SLFKSummaryGrid();
			this.SetFristControl(grid);
			this.Controls.Add(grid);

			this.SetControlBelow(grid, this.laWarn, _iHeightShortMargin);
		}
	}
}
