/*
 * Holds the component container for SGMCommonParamGrid, its disposal and InitializeComponent,
 * which the constructor calls.
 */
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms;
using MAF.UI.Forms.Grid;

namespace CymeVio
{
    public partial class SGMCommonParamGrid : MAF.UI.Forms.Grid.MIDASGridEditComponent
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The container is disposed only on an explicit dispose; the base control is disposed in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.None;
        }

        #endregion
    }
}
