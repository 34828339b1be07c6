/*
 * Edits the improvement dimensions Dw1, D, BUE and B and the material key held in the parent
 * form's Prev object. Data2Dlg copies Prev into the controls and Dlg2Data copies them back. The
 * left/right radio pairs carry the sign of BUE and B, so the text boxes show magnitudes. User
 * edits go through OnControlsChanged, which has the parent pull the data and redraw its preview.
 * The _bIsChanging flag keeps that path quiet while Data2Dlg writes to the controls, and the panel
 * reloads on Load and on a buffer update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public partial class ConsolidationPanel : UserControl, DBUpdateConnector
    {
        #region FIELD
        /// <summary>
        /// Owner whose Prev object every data method here reads or writes; set once in the
        /// constructor.
        /// </summary>
        PreventionDesign _ParentForm;
        /// <summary>
        /// True while values move between Prev and the controls, so the change events those writes
        /// raise do not feed back into the parent.
        /// </summary>
        bool _bIsChanging;
        #endregion

        #region CONSTRUCTOR
        public ConsolidationPanel( PreventionDesign ParentForm )
        {
            _ParentForm = ParentForm;
            InitializeComponent();

            // Runs after InitializeComponent, so these localized strings replace the designer
            // texts.
            ApplyLanguage();
        }
        #endregion

        #region INITIALIZE
        void ApplyLanguage()
        {
            grbPrevData.Text = TM._LS( "IDS_SOLI_PREVENTION" );
            laDw1.Text = TM._LS( "IDS_SOLI_PREVENTION_DW1" );
            laD.Text = TM._LS( "IDS_SOLI_PREVENTION_D" );
            laB.Text = TM._LS( "IDS_SOLI_PREVENTION_B" );
            laBUE.Text = TM._LS( "IDS_SOLI_PREVENTION_BUE" );
            rdoLeftB.Text = TM._LS( "IDS_SOLI_PREVENTION_LEFT" );
            rdoLeftBue.Text = TM._LS( "IDS_SOLI_PREVENTION_LEFT" );
            rdoRightB.Text = TM._LS( "IDS_SOLI_PREVENTION_RIGHT" );
            rdoRightBue.Text = TM._LS( "IDS_SOLI_PREVENTION_RIGHT" );

            grbPrev.Text = TM._LS("IDS_SOLI_PREVENTION_STRUCTURE");
         }

        /// <summary>
        /// Called from Load before Data2Dlg, so the length units are in place before any value is
        /// shown. The edit box and the combo are linked to each other in both directions.
        /// </summary>
        void InitCtrls()
        {
            // 단위 설정
            txtDw1.SetUnitType( D_UNITSYS._LENGTH );
            txtD.SetUnitType( D_UNITSYS._LENGTH );
            txtB.SetUnitType( D_UNITSYS._LENGTH );
            txtBUE.SetUnitType( D_UNITSYS._LENGTH );

            unitD.SetUnitType( D_UNITSYS._LENGTH );
            unitB.SetUnitType( D_UNITSYS._LENGTH );
            unitBUE.SetUnitType( D_UNITSYS._LENGTH );
            unitDw1.SetUnitType( D_UNITSYS._LENGTH );

            edtAttr.SetCombo( cmbAttr );
            cmbAttr.SetEdit( edtAttr );
        }

        /// <summary>
        /// Limits the combo to the single prevention-Dw1 property type and selects the first entry
        /// when the list is not empty. It then writes the selected key to Prev.SproK, so the data
        /// and the display agree.
        /// </summary>
        public void ResetAttrControls( )
        {
            List<D_SPRO_TYPE> aSproTypeList = new List<D_SPRO_TYPE>( );
            aSproTypeList.Clear();
            aSproTypeList.Add( D_SPRO_TYPE.__PREVENTION_DW1_PROPERTY__ );

            cmbAttr.ChangeSproType( aSproTypeList );
	
	        if ( this.cmbAttr.Items.Count > 0 )
	        {
		        this.cmbAttr.SelectedIndex = 0;
	        }

	        edtAttr.UpdateKey( cmbAttr.GetCurSelKey( ) );
	        _ParentForm.Prev.SproK = cmbAttr.GetCurSelKey( );
        }
        #endregion

        #region METHOD
        public void Data2Dlg()
        {
            // Setting Checked below raises CheckedChanged, and OnControlsChanged ignores it while
            // this flag is set.
            _bIsChanging = true;

            txtDw1.SetValue( _ParentForm.Prev.dDw1 );
            txtD.SetValue( _ParentForm.Prev.dD );

            // Left means a negative stored value. With bPlusBUE false and dBUE = -3.0, the left
            // button is checked and the box shows 3.0.
            if( _ParentForm.Prev.bPlusBUE )
            {
                rdoRightBue.Checked = true;
                txtBUE.SetValue( _ParentForm.Prev.dBUE );
            }
            else
            {
                rdoLeftBue.Checked = true;
                txtBUE.SetValue( -1 * _ParentForm.Prev.dBUE );
            }

            if( _ParentForm.Prev.bPlusB )
            {
                rdoRightB.Checked = true;
                txtB.SetValue( _ParentForm.Prev.dB );
            }
            else
            {
                rdoLeftB.Checked = true;
                txtB.SetValue( -1 * _ParentForm.Prev.dB );
            }

            // set sprop
            List<D_SPRO_TYPE> aSproTypeList = new List<D_SPRO_TYPE>( );
            aSproTypeList.Clear();
            aSproTypeList.Add( D_SPRO_TYPE.__PREVENTION_DW1_PROPERTY__ );

            // The list is rebuilt before the selection by key. Unlike ResetAttrControls, this
            // keeps the stored Prev.SproK instead of taking the first entry.
            cmbAttr.ChangeSproType( aSproTypeList );
	        cmbAttr.SetCurSelByKey( _ParentForm.Prev.SproK );
	        edtAttr.UpdateKey( _ParentForm.Prev.SproK );

            _bIsChanging = false;
        }

        public void Dlg2Data()
        {
            _bIsChanging = true;

            _ParentForm.Prev.dDw1 = txtDw1.GetValue();
            _ParentForm.Prev.dD = txtD.GetValue();

            if( rdoRightBue.Checked )
            {
                _ParentForm.Prev.bPlusBUE = true;
                _ParentForm.Prev.dBUE = txtBUE.GetValue();
            }
            else
            {
                _ParentForm.Prev.bPlusBUE = false;
                // This is the inverse of Data2Dlg. With the left button checked, 3.0 in the box is
                // stored as dBUE = -3.0.
                _ParentForm.Prev.dBUE = -1 * txtBUE.GetValue();
            }

            if( rdoRightB.Checked )
            {
                _ParentForm.Prev.bPlusB = true;
                _ParentForm.Prev.dB = txtB.GetValue();
            }
            else
            {
                _ParentForm.Prev.bPlusB = false;
                _ParentForm.Prev.dB = -1 * txtB.GetValue();
            }

            _ParentForm.Prev.SproK = cmbAttr.GetCurSelKey();

            _bIsChanging = false;
        }

        private void OnControlsChanged( object sender, EventArgs e )
        {
            if( _bIsChanging == false )
            {
                // The data is pulled through the parent instead of this panel's own Dlg2Data, then
                // the preview is redrawn.
                _ParentForm.Dlg2Data();
                _ParentForm.UpdatePreview();
                // After the preview update, focus goes back to the edited non-radio control, such
                // as a text box.
                if( sender is RadioButton == false  )
                {
                    Control control = (Control)sender;
                    control.Focus();
                }
            }
        }
        #endregion

        #region EVENT METHOD
        private void ConsolidationPanel_Load(object sender, EventArgs e)
        {
            InitCtrls();

            Data2Dlg();
        }

        private void btnSpro_Click(object sender, EventArgs e)
        {
            // Opens the property form command for the current prevention type given by
            // Prev.iPrevType.
            CommandHandler.OnPrivateCommand( _ParentForm, "SLFKPROPERTYFORM",
                MLib.MFormBaseInitPos.None, null, _ParentForm.Prev.iPrevType );
        }
        #endregion

        #region EVENT DELEGATE METHOD
        public void notifyUpdate( int lHint, int nDBID, int nCMD, 
			bool bDirectDrawLabel )
        {
            // Only this hint refreshes the property list and controls from Prev. Other hints are ignored.
            if( lHint == D_UPDATE._BUFFER_AFTER )
            {
                Data2Dlg();
            }
        }
        #endregion
    }
}
