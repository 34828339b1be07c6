/*
 * The three grid pages of StructuralPropertyForm: geogrid (thickness and material), pile (soil
 * interaction, on the pile tab) and limit-equilibrium reinforcement. Each page only hosts its
 * SectionProp* grid; the grid reads and writes the parent form's current record (PForm.Cur*Data),
 * which the form stores through attrAdapter on Add/Modify.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio.Model.Attributes.Structural_Property
{
    public class StructuralPropertyGeoGridPage : UserControl
    {
        readonly StructuralPropertyForm _parentForm;
        readonly SectionPropGeoGrid grdGeoGrid = new SectionPropGeoGrid();

        public StructuralPropertyGeoGridPage(StructuralPropertyForm parent)
        {
            _parentForm = parent;
            AutoScaleMode = AutoScaleMode.None;
            Name = "StructuralPropertyGeoGridPage";
            grdGeoGrid.SetBounds(1, 4, 340, 7 * 20 + 4);
            Size = new Size(350, 160);
            Controls.Add(grdGeoGrid);
        }

        internal StructuralPropertyForm PForm { get { return _parentForm; } }

        public void Data2Dlg()
        {
            grdGeoGrid.InitGrid(this);
        }

        public bool Dlg2Data()
        {
            grdGeoGrid.SaveData();
            return true;
        }
    }

    public class StructuralPropertyPilePage : UserControl
    {
        readonly StructuralPropertyForm _parentForm;
        readonly SectionPropPile grdPile = new SectionPropPile();

        public StructuralPropertyPilePage(StructuralPropertyForm parent)
        {
            _parentForm = parent;
            AutoScaleMode = AutoScaleMode.None;
            Name = "StructuralPropertyPilePage";
            grdPile.Dock = DockStyle.Fill;
            Dock = DockStyle.Fill;
            Controls.Add(grdPile);
        }

        internal StructuralPropertyForm PForm { get { return _parentForm; } }

        public void Data2Dlg()
        {
            grdPile.InitGrid(this);
        }

        public bool Dlg2Data()
        {
            grdPile.SaveData();
            return true;
        }
    }

    /// <summary>
    /// The LEM grid writes each edit into PForm.CurLEMData as it completes, so there is no Dlg2Data.
    /// </summary>
    public class StructuralPropertyLEMGridPage : UserControl
    {
        readonly StructuralPropertyForm _parentForm;
        readonly SectionPropLEMGrid grdLEM = new SectionPropLEMGrid();

        public StructuralPropertyLEMGridPage(StructuralPropertyForm parent)
        {
            _parentForm = parent;
            AutoScaleMode = AutoScaleMode.None;
            Name = "StructuralPropertyLEMGridPage";
            grdLEM.SetBounds(1, 4, 345, 300);
            Size = new Size(350, 310);
            Controls.Add(grdLEM);
        }

        internal StructuralPropertyForm PForm { get { return _parentForm; } }

        public void Data2Dlg()
        {
            grdLEM.InitGrid(this);
        }
    }
}
