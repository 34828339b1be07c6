/*
 * Grid control built on a MIDAS grid base that adds no behaviour of its own. Its constructor runs
 * only the designer setup, which names the control, sets its size to 234 by 214 and turns off auto
 * scaling. Dispose releases the components container if one exists, then calls the base.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using gdbAdapter;
using GTS2D_adp;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;


namespace CymeVio
{
	public class UnsaturatedPropFuncGrid : MAF.UI.Forms.Grid.MIDASGridPreComponent
	{
		System.ComponentModel.IContainer components;
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 컴포넌트 디자이너에서 생성한 코드

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// UnsaturatedPropFuncGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "UnsaturatedPropFuncGrid";
			this.Size = new System.Drawing.Size(234, 214);
			this.ResumeLayout(false);

		}
		#endregion

		public UnsaturatedPropFuncGrid()
		{
			InitializeComponent();
		}
	}

}
