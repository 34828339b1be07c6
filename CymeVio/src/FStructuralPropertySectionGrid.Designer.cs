using System.ComponentModel;
using System.Windows.Forms;

using MAF.UI.Forms;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    public partial class FStructuralPropertySectionGrid : MIDASGridEditComponent
    {
        private System.ComponentModel.IContainer components=null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Standard designer disposal; the base class releases the grid's own resources after
            // the container is disposed.
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
    }// class FStructuralPropertySectionGrid
}// namespace CymeVio
