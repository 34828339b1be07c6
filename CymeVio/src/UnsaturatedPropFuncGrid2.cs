using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using MAF.UI.Forms.Grid;

namespace CymeVio
{
	/// <summary>
	/// Summary description for UnsaturatedPropFuncGrid2.
	/// </summary>
	public class UnsaturatedPropFuncGrid2 : MIDASGridPreComponent
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // UnsaturatedPropFuncGrid2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UnsaturatedPropFuncGrid2";
            this.Size = new System.Drawing.Size(234, 214);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// open grid
		/// </summary>
		public UnsaturatedPropFuncGrid2()
		{
			// Sets only the name, size and scaling here. Columns and styles come from the base
			// grid component.
			InitializeComponent();
        }
	}
}
