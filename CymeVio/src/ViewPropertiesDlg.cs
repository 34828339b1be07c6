/*
 * Lets the user pick one property kind (GMAA, SPRA or DPRA) and an element or layer view, then
 * rebuilds the model view's ID labels and fills the embedded ViewPropertiesGrid with the property
 * keys in use. UpdateLabelData is the hub that every control event and database notification ends
 * in. It first clears the view state with RestoreViewPropState and applies the chosen kind through
 * one OnSet*Mode method. It then collects keys for the whole model through PrintNormal*. When the
 * changed-properties box is checked and a construction-stage analysis is selected, it instead
 * collects only what is active up to the chosen stage, through Print*InStage and the
 * GetAccumulate* helpers. The _IsInit, _IsAnalChanging and _IsStagChanging flags make the combo
 * handlers ignore selection changes while the combos are being refilled. When a database is
 * connected, handle creation saves the two display modes and registers for notifications, and
 * handle destruction restores the modes and unregisters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using BCGSoft.ControlBars;
using System.Linq;

namespace CymeVio
{
	public partial class ViewPropertiesDlg : SFormBase , DBUpdateConnector , RoomMember
    {
        #region Declare Variable
        /// <summary>
        /// Holds the property list. InitCtrls docks it into panelPropList, and every Print* method
        /// ends by calling InitGrid with the key list it built. The OnSet*Mode methods set PropType
        /// so the grid knows which kind of key it receives.
        /// </summary>
        private ViewPropertiesGrid _propGrid = new ViewPropertiesGrid();

        /// <summary>
        /// Geometry and element display modes read in OnHandleCreated before both are forced to 1.
        /// OnHandleDestroyed writes them back when the dialog goes away.
        /// </summary>
        private int _nGeomOriginDisplayMode;
        private int _nElemOriginDisplayMode;

        /// <summary>
        /// Only IsStateChanging reads these three flags, and only the two combo
        /// SelectedIndexChanged handlers call it. Setting any flag therefore stops a combo
        /// selection change from refreshing the view.
        /// </summary>
        private bool _IsInit;
        private bool _IsAnalChanging;
        private bool _IsStagChanging;

        // 선택 특성(GMAA/SPRA) 별 요소/레이어 모드 기억 (기본 요소 모드: true)
        private bool _CheckGmaaElemMode = true;
        /// <summary>
        /// rdoElemLayr_Click writes these flags and rdoPropreties_Click reads them, so each kind
        /// returns to its own element or layer choice when it is selected again.
        /// </summary>
        private bool _CheckSpraElemMode = true;
        #endregion
        #region Mehod
		/// <summary>
		/// InitializeComponent must run first, because InitHandler attaches events to the controls
		/// it creates and ApplyLanguage overwrites their designer texts.
		/// </summary>
		public ViewPropertiesDlg()
		{
			InitializeComponent();
			InitHandler();
            ApplyLanguage();
		}	

        /// <summary>
        /// Replaces every caption set in the designer with a TM._LS lookup. Layout of the same
        /// containers the designer suspends is held off while the texts change, then resumed, so
        /// auto-sized labels and options are laid out after all texts are in place.
        /// </summary>
        protected override void ApplyLanguage()
		{
            panelAll.SuspendLayout();
            panelChangedPropShow.SuspendLayout();
            grpChangedPropShow.SuspendLayout();
            panelGeom.SuspendLayout();
            panelProperties.SuspendLayout();
            this.SuspendLayout();

            lblStag.Text = TM._LS("IDS_STAGE");
            lblAnal.Text = TM._LS("IDS_ANALCASE");
            chkChangedPropShow.Text = TM._LS("IDS_CMD_VIEW_PROPERTIES_CHANGED");
            btnShow.Text = TM._LS("IDS_SWX_FORMMAIN_CATEGORYITEMDISPLAY");

            rdoLayr.Text = TM._LS("IDS_LAYER");
            rdoElem.Text = TM._LS("IDS_ELEMENT");
            rdoDpra.Text = TM._LS("IDS_SWX_COMM_DRAIN_PROPERTY");
            rdoSpra.Text = TM._LS("IDS_SPRO");
            rdoGmaa.Text = TM._LS("IDS_GMAT");

            btnClose.Text = TM._LS("IDS_CLOSE");
            btnViewPropSetting.Text = TM._LS("...", "IDS_CMD_VIEW_PROPERTIES_ID");

            this.Text = TM._LS("IDS_CMD_VIEW_PROPERTIES"); 

            panelAll.ResumeLayout(false);
            panelChangedPropShow.ResumeLayout(false);
            grpChangedPropShow.ResumeLayout(false);
            grpChangedPropShow.PerformLayout();
            panelGeom.ResumeLayout(false);
            panelGeom.PerformLayout();
            panelProperties.ResumeLayout(false);
            panelProperties.PerformLayout();
            this.ResumeLayout(false);
        }

		/// <summary>
		/// Resets the controls to their defaults: GMAA kind, element view, ID labels off and the
		/// changed-properties box cleared. It then places the grid. notifyUpdate calls it again
		/// when the project model changes, so the defaults are reapplied at that point too.
		/// </summary>
		public override void InitCtrls()
		{
            this._IsInit = true;

            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            // Without a connected database, nothing is reset and the grid is not placed.
            if( theProjManager.isConnectDB() == false ){ return ; }

            rdoGmaa.Checked = true;

            rdoElem.Checked = true;
            // The button's FlatStyle stores the ID-label on/off state. UpdateLabelData and
            // btnShow_Click treat Flat as on, so Standard starts with the labels off.
            btnShow.FlatStyle = FlatStyle.Standard;

            UInt32 nModule = 0;
            UInt32 nAnalysisID = 0;
            // If the current module can't be read, _IsInit is cleared and the method returns
            // before the DPRA option, the remembered modes and the grid are set up.
            if( theProjManager.mainAdapter.GetCurProjModule( ref nModule , ref nAnalysisID ) == false )
            { this._IsInit = false; return ; }

            // The Drainage option is available only in the consolidation module.
            this.rdoDpra.Enabled = ( nModule == (uint)D_PGM_MODULE_TYPE._CONSOLIDATION );

            // The remembered modes for both kinds start at element mode, matching the checked
            // element option.
            this._CheckGmaaElemMode = true;
            this._CheckSpraElemMode = true;

            chkChangedPropShow.Checked = false;
            // The box was just cleared, so this disables both combos and their labels until the
            // user checks it.
            this.UpdateGrpAnalStag( chkChangedPropShow.Checked );

            // Docking with Fill makes the grid take the whole bordered panel at the bottom of
            // panelAll.
            this.panelPropList.Controls.Add( _propGrid );
            _propGrid.Dock = DockStyle.Fill;
            this._IsInit = false;
        }

		/// <summary>
		/// The analysis list is filled before the stage list, because UpdateStagData builds the
		/// stages from the analysis currently selected in cmbAnal.
		/// </summary>
		public override void Data2Dlg()
		{
            this.UpdateAnalData();
            this.UpdateStagData();
		}
        #endregion

		#region Control Event Handler
		/// <summary>
		/// The three property-kind options share one click handler, as do the element and layer
		/// options, so each handler tests which option is checked instead of which control sent the
		/// event.
		/// </summary>
		private void InitHandler()
		{
			Load += new EventHandler(OnLoadForm);

            rdoGmaa.Click += new EventHandler(rdoPropreties_Click);
            rdoSpra.Click += new EventHandler(rdoPropreties_Click);
            rdoDpra.Click += new EventHandler(rdoPropreties_Click);

            rdoElem.Click += new EventHandler(rdoElemLayr_Click);
            rdoLayr.Click += new EventHandler(rdoElemLayr_Click);

            chkChangedPropShow.CheckedChanged += new EventHandler(chkChangedPropShow_CheckedChanged);
            cmbAnal.SelectedIndexChanged += new EventHandler(cmbAnal_SelectedIndexChanged);
            cmbStag.SelectedIndexChanged += new EventHandler(cmbStag_SelectedIndexChanged);

            btnShow.Click += new EventHandler(btnShow_Click);
            btnViewPropSetting.Click += new EventHandler(btnViewPropSetting_Click);

            btnClose.Click += new EventHandler(btnClose_Click);
		}

        /// <summary>
        /// Returns true during InitCtrls or while either combo is being refilled. The combo
        /// handlers return early in that case, so the refill's own selection changes don't each
        /// trigger a full UpdateLabelData.
        /// </summary>
        private bool IsStateChanging()
        {
            return ( this._IsInit || this._IsAnalChanging || this._IsStagChanging );
        }

        /// <summary>
        /// Brings the view to a neutral state. ID labels for all three kinds are turned off and the
        /// polygon alpha color is reset. The change-attribute switch for each kind follows the
        /// changed-properties box. All three ID key lists are reset with two empty lists. The
        /// redraw is optional: UpdateLabelData passes false because its later calls redraw, while
        /// OnHandleDestroyed passes true because nothing follows it.
        /// </summary>
        private void RestoreViewPropState( bool IsRedraw )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            // 평면도영역, ID
            theProjManager.mainAdapter.ReSetPolygonAlphaColor();
            theProjManager.mainAdapter.SetGmatIDLabelOnOff( false , false , false );
            theProjManager.mainAdapter.SetSproIDLabelOnOff( false , false , false );
            theProjManager.mainAdapter.SetDproIDLabelOnOff( false , false );
            
            theProjManager.mainAdapter.SetGmatIDChangeAttrOnOff( chkChangedPropShow.Checked , false );
            theProjManager.mainAdapter.SetSproIDChangeAttrOnOff( chkChangedPropShow.Checked , false );
            theProjManager.mainAdapter.SetDproIDChangeAttrOnOff( chkChangedPropShow.Checked , false );

            // One pair of empty lists serves all three resets, so each kind is left with no keys.
            List<UInt32> gmatKeys = new List<UInt32>();
            List<UInt32> sproKeys = new List<UInt32>();

            theProjManager.mainAdapter.ReSetGmatIDKeyList( gmatKeys , sproKeys , false , false );
            theProjManager.mainAdapter.ReSetSproIDKeyList( gmatKeys , sproKeys , false , false );
            theProjManager.mainAdapter.ReSetDproIDKeyList( gmatKeys , sproKeys , false , false );

            if( IsRedraw ) { theProjManager.mainAdapter.Redraw(); }
        }

        /// <summary>
        /// Shows or hides every SPRO key that is actually used. A key used only on curves gets
        /// ShowSproCurv, one used only on elements gets ShowSproElem, and one used on both gets
        /// both calls. For example, counts of 2 curves and 0 elements call ShowSproCurv only. Keys
        /// whose use count can't be read are skipped. Each per-key call is made without redraw, and
        /// a single redraw follows at the end if requested.
        /// </summary>
        private void SetShowSproAll( bool IsShow , bool IsRedraw )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            UInt32[] keys       = null;
            UInt32[] typeKeys   = null;
            theProjManager.attrAdapter.GetSproKeyList( out keys , out typeKeys );

            int nSpraCurveCount , nSpraElemCount;
            foreach( UInt32 key in keys )
            {
                // The counters are reset on every key so a failed count query can't reuse the
                // previous key's numbers.
                nSpraCurveCount = nSpraElemCount = 0;
                if( theProjManager.attrAdapter.GetUsedSproCount( key , ref nSpraCurveCount , ref nSpraElemCount ) == false ){ continue; }
                
                if( nSpraCurveCount > 0 ) { _propGrid.ShowSproCurv( key , IsShow , false ); }
                if( nSpraElemCount > 0 ) { _propGrid.ShowSproElem( key , IsShow , false ); }
            }

            if ( IsRedraw ){ theProjManager.mainAdapter.Redraw(); }
        }

        /// <summary>
        /// Updates the DPRO label of every DPRO key whose use count can be read and is above zero,
        /// passing IsShow through T_LABELINFO_CS. Unused keys and keys with a failed count query
        /// are left alone.
        /// </summary>
        private void SetShowDproAll( bool IsShow , bool IsRedraw )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            UInt32[] keys = null;
            theProjManager.attrAdapter.GetDproKeyList( out keys );

            // One label info object serves every key; Set is called on it before each UpdateLabel.
            T_LABELINFO_CS labelInfo = new T_LABELINFO_CS();

            int nDproCount;
            foreach( UInt32 key in keys )
            {
                nDproCount = 0;
                if( theProjManager.attrAdapter.GetUsedDproCount( key , ref nDproCount ) == false ){ continue; }
                if( nDproCount == 0 ) { continue; }

                labelInfo.Set( D_LABEL._DPRO , D_CMD.DPRO_CMD , key , IsShow , false );
                theProjManager.mainAdapter.UpdateLabel( labelInfo );
            }

            if ( IsRedraw ){ theProjManager.mainAdapter.Redraw(); }
        }

        /// <summary>
        /// Replays the stage list in order, from the first stage up to and including nCurStagK.
        /// Layers activated by a stage are added to aInStagLayrKs and layers deactivated are
        /// removed. CHMT keys of activated boundary sets are added to aInStagChKeys and those of
        /// deactivated sets are removed, counting only CHMTs whose element is 2D. For example,
        /// stage A activates layers 1 and 2, stage B deactivates 2 and activates 3, and B is
        /// selected: the result is [1, 3]. Within one stage, removals run after additions, so a key
        /// both activated and deactivated there ends up absent.
        /// </summary>
        private void GetAccumulateAActiveLayrKWithGmat( UInt32 nCurStagK , ref List<UInt32> aInStagLayrKs , ref List<UInt32> aInStagChKeys )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            UInt32[] stagKeys = null;
            theProjManager.stagAdapter.GetStagKeyList(out stagKeys);

            T_STGM_D_CS aStgm;
            foreach( UInt32 stagKey in stagKeys )
            {
                // A fresh record is made for each stage so that a failed GetStgm skips the stage
                // without reusing the previous stage's lists.
                aStgm = new T_STGM_D_CS();
                if( theProjManager.stagAdapter.GetStgm( stagKey , aStgm ) )
                {
                    // Contains checks keep each layer key in the list at most once.
                    foreach( UInt32 layrKey in aStgm.aActiveLayrK ) { if ( aInStagLayrKs.Contains( layrKey ) == false ) { aInStagLayrKs.Add( layrKey ); } }
                    foreach( UInt32 layrKey in aStgm.aDeactiveLayrK ) { if( aInStagLayrKs.Contains( layrKey ) ) { aInStagLayrKs.Remove( layrKey ); } }
                    foreach( UInt32 setKey in aStgm.aActiveBsetK )
                    {
                        UInt32[] aChmtKeys = null;
                        theProjManager.bndrAdapter.GetChmtKeyList( setKey , out aChmtKeys );
                        
                        //2D경계 찾기
                        T_CHMT_CS chmt = new T_CHMT_CS();
                        T_ELEM_CS elem = new T_ELEM_CS();
                        foreach( UInt32 chmtKey in aChmtKeys )
                        {
                            if( theProjManager.bndrAdapter.GetChmt( chmtKey , chmt ) == false ) { continue; }
                            // A CHMT whose own record or element can't be read is skipped rather
                            // than counted.
                            if( theProjManager.meshAdapter.GetElem( chmt.ElemK , elem ) == false ) { continue; }

                            if( elem.nType != T_ELEM_CS._D_ELEM_TYPE_2D ) { continue; }
                            if( aInStagChKeys.Contains( chmtKey ) == false ) { aInStagChKeys.Add( chmtKey ); }
                        }
                    }

                    foreach( UInt32 setKey in aStgm.aDeactiveBsetK )
                    {
                        UInt32[] aChmtKeys = null;
                        theProjManager.bndrAdapter.GetChmtKeyList( setKey , out aChmtKeys );
                        
                        //2D경계 찾기
                        T_CHMT_CS chmt = new T_CHMT_CS();
                        T_ELEM_CS elem = new T_ELEM_CS();
                        foreach( UInt32 chmtKey in aChmtKeys )
                        {
                            if( theProjManager.bndrAdapter.GetChmt( chmtKey , chmt ) == false ) { continue; }
                            if( theProjManager.meshAdapter.GetElem( chmt.ElemK , elem ) == false ) { continue; }

                            if( elem.nType != T_ELEM_CS._D_ELEM_TYPE_2D ) { continue; }
                            if( aInStagChKeys.Contains( chmtKey ) ) { aInStagChKeys.Remove( chmtKey ); }
                        }
                    }
                }

                // The loop stops after processing the selected stage. If nCurStagK is not in the
                // list, every stage is replayed.
                if( nCurStagK == stagKey ) { break; }
            }

            return;
        }

        /// <summary>
        /// Same replay as the layer variant, but it collects mesh keys. A mesh is added when it
        /// appears among a stage's aActiveMeshD entries and removed when it appears in
        /// aDeactiveMeshK. Boundary handling is identical: only CHMTs on 2D elements are added or
        /// removed. PrintGmaaInStage uses this variant for stages that are not Is2D, passing its
        /// aInStagLayrKs list to be filled.
        /// </summary>
        private void GetAccumulateAActiveMeshSetKWithGmat( UInt32 nCurStagK , ref List<UInt32> aInStagMeshKs , ref List<UInt32> aInStagChKeys )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            UInt32[] stagKeys = null;
            theProjManager.stagAdapter.GetStagKeyList(out stagKeys);

            T_STGM_D_CS aStgm;
            for(int i = 0; i< stagKeys.Length; i++ )
            {
                UInt32 stagKey = stagKeys[i];
                aStgm = new T_STGM_D_CS();
                if( theProjManager.stagAdapter.GetStgm( stagKey , aStgm ) )
                {
                    // Active meshes arrive as entries carrying MeshK, while deactivated ones
                    // arrive as plain keys, so the two loops read different shapes.
                    for(int j = 0; j< aStgm.aActiveMeshD.Count; j++ )
                    {
                        UInt32 nK = aStgm.aActiveMeshD[j].MeshK;
                        if( aInStagMeshKs.Contains( nK ) == false ) { aInStagMeshKs.Add( nK ); }
                    }

                    foreach( UInt32 meshKey in aStgm.aDeactiveMeshK ) { if( aInStagMeshKs.Contains( meshKey ) ) { aInStagMeshKs.Remove( meshKey ); } }
                    foreach( UInt32 setKey in aStgm.aActiveBsetK ) 
                    {
                        UInt32[] aChmtKeys = null;
                        theProjManager.bndrAdapter.GetChmtKeyList( setKey , out aChmtKeys );
                        
                        //2D경계 찾기
                        T_CHMT_CS chmt = new T_CHMT_CS();
                        T_ELEM_CS elem = new T_ELEM_CS();
                        foreach( UInt32 chmtKey in aChmtKeys )
                        {
                            if( theProjManager.bndrAdapter.GetChmt( chmtKey , chmt ) == false ) { continue; }
                            if( theProjManager.meshAdapter.GetElem( chmt.ElemK , elem ) == false ) { continue; }

                            if( elem.nType != T_ELEM_CS._D_ELEM_TYPE_2D ) { continue; }
                            if( aInStagChKeys.Contains( chmtKey ) == false ) { aInStagChKeys.Add( chmtKey ); }
                        }
                    }

                    foreach( UInt32 setKey in aStgm.aDeactiveBsetK ) 
                    {
                        UInt32[] aChmtKeys = null;
                        theProjManager.bndrAdapter.GetChmtKeyList( setKey , out aChmtKeys );
                        
                        //2D경계 찾기
                        T_CHMT_CS chmt = new T_CHMT_CS();
                        T_ELEM_CS elem = new T_ELEM_CS();
                        foreach( UInt32 chmtKey in aChmtKeys )
                        {
                            if( theProjManager.bndrAdapter.GetChmt( chmtKey , chmt ) == false ) { continue; }
                            if( theProjManager.meshAdapter.GetElem( chmt.ElemK , elem ) == false ) { continue; }

                            if( elem.nType != T_ELEM_CS._D_ELEM_TYPE_2D ) { continue; }
                            if( aInStagChKeys.Contains( chmtKey ) ) { aInStagChKeys.Remove( chmtKey ); }
                        }
                    }
                }

                // Processing stops once the selected stage has been applied, so later stages have
                // no effect on the result.
                if( nCurStagK == stagKey ) { break; }
            }

            return;
        }

        /// <summary>
        /// SPRO version of the layer replay. Layers are handled the same way, but a CHMT is kept
        /// only when its element type is greater than T_ELEM_CS._D_ELEM_TYPE_2D; the &lt;= test
        /// drops 2D and lower types. This is the reverse of the GMAA variants, which keep only 2D
        /// elements.
        /// </summary>
        private void GetAccumulateAActiveLayrKWithSpro( UInt32 nCurStagK , ref List<UInt32> aInStagLayrKs , ref List<UInt32> aInStagChKeys )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            UInt32[] stagKeys = null;
            theProjManager.stagAdapter.GetStagKeyList(out stagKeys);

            T_STGM_D_CS aStgm;
            foreach( UInt32 stagKey in stagKeys )
            {
                aStgm = new T_STGM_D_CS();
                if( theProjManager.stagAdapter.GetStgm( stagKey , aStgm ) )
                {
                    foreach( UInt32 layrKey in aStgm.aActiveLayrK ) { if ( aInStagLayrKs.Contains( layrKey ) == false ) { aInStagLayrKs.Add( layrKey ); } }
                    foreach( UInt32 layrKey in aStgm.aDeactiveLayrK ) { if( aInStagLayrKs.Contains( layrKey ) ) { aInStagLayrKs.Remove( layrKey ); } }
                    foreach( UInt32 setKey in aStgm.aActiveBsetK )
                    {
                        UInt32[] aChmtKeys = null;
                        theProjManager.bndrAdapter.GetChmtKeyList( setKey , out aChmtKeys );
                        
                        //2D 제외 찾기
                        T_CHMT_CS chmt = new T_CHMT_CS();
                        T_ELEM_CS elem = new T_ELEM_CS();
                        foreach( UInt32 chmtKey in aChmtKeys )
                        {
                            if( theProjManager.bndrAdapter.GetChmt( chmtKey , chmt ) == false ) { continue; }
                            if( theProjManager.meshAdapter.GetElem( chmt.ElemK , elem ) == false ) { continue; }

                            // The <= test drops 2D elements and any type numbered below 2D, so
                            // only higher element types reach the list.
                            if( elem.nType <= T_ELEM_CS._D_ELEM_TYPE_2D ) { continue; }
                            if( aInStagChKeys.Contains( chmtKey ) == false ) { aInStagChKeys.Add( chmtKey ); }
                        }
                    }

                    foreach( UInt32 setKey in aStgm.aDeactiveBsetK )
                    {
                        UInt32[] aChmtKeys = null;
                        theProjManager.bndrAdapter.GetChmtKeyList( setKey , out aChmtKeys );
                        
                        //3D경계 찾기
                        T_CHMT_CS chmt = new T_CHMT_CS();
                        T_ELEM_CS elem = new T_ELEM_CS();
                        foreach( UInt32 chmtKey in aChmtKeys )
                        {
                            if( theProjManager.bndrAdapter.GetChmt( chmtKey , chmt ) == false ) { continue; }
                            if( theProjManager.meshAdapter.GetElem( chmt.ElemK , elem ) == false ) { continue; }

                            if( elem.nType <= T_ELEM_CS._D_ELEM_TYPE_2D ) { continue; }
                            if( aInStagChKeys.Contains( chmtKey ) ) { aInStagChKeys.Remove( chmtKey ); }
                        }
                    }
                }

                if( nCurStagK == stagKey ) { break; }
            }

            return;
        }

        /// <summary>
        /// SPRO version of the mesh replay. Mesh keys are added from aActiveMeshD and removed via
        /// aDeactiveMeshK. CHMT keys are added or removed only when their element type is above 2D.
        /// PrintSpraInStage uses this variant for stages that are not Is2D.
        /// </summary>
        private void GetAccumulateAActiveMeshSetKWithSpro( UInt32 nCurStagK , ref List<UInt32> aInStagMeshKs , ref List<UInt32> aInStagChKeys )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            UInt32[] stagKeys = null;
            theProjManager.stagAdapter.GetStagKeyList(out stagKeys);

            T_STGM_D_CS aStgm;
            for(int i = 0; i< stagKeys.Length; i++ )
            {
                UInt32 stagKey = stagKeys[i];
                aStgm = new T_STGM_D_CS();
                if( theProjManager.stagAdapter.GetStgm( stagKey , aStgm ) )
                {
                    for(int j = 0; j< aStgm.aActiveMeshD.Count; j++ )
                    {
                        UInt32 nK = aStgm.aActiveMeshD[j].MeshK;
                        if( aInStagMeshKs.Contains( nK ) == false ) { aInStagMeshKs.Add( nK ); }
                    }

                    foreach( UInt32 meshKey in aStgm.aDeactiveMeshK ) { if( aInStagMeshKs.Contains( meshKey ) ) { aInStagMeshKs.Remove( meshKey ); } }
                    foreach( UInt32 setKey in aStgm.aActiveBsetK ) 
                    {
                        UInt32[] aChmtKeys = null;
                        theProjManager.bndrAdapter.GetChmtKeyList( setKey , out aChmtKeys );
                        
                        //3D경계 찾기
                        T_CHMT_CS chmt = new T_CHMT_CS();
                        T_ELEM_CS elem = new T_ELEM_CS();
                        foreach( UInt32 chmtKey in aChmtKeys )
                        {
                            if( theProjManager.bndrAdapter.GetChmt( chmtKey , chmt ) == false ) { continue; }
                            if( theProjManager.meshAdapter.GetElem( chmt.ElemK , elem ) == false ) { continue; }

                            if( elem.nType <= T_ELEM_CS._D_ELEM_TYPE_2D ) { continue; }
                            if( aInStagChKeys.Contains( chmtKey ) == false ) { aInStagChKeys.Add( chmtKey ); }
                        }
                    }

                    foreach( UInt32 setKey in aStgm.aDeactiveBsetK ) 
                    {
                        UInt32[] aChmtKeys = null;
                        theProjManager.bndrAdapter.GetChmtKeyList( setKey , out aChmtKeys );
                        
                        //3D경계 찾기
                        T_CHMT_CS chmt = new T_CHMT_CS();
                        T_ELEM_CS elem = new T_ELEM_CS();
                        foreach( UInt32 chmtKey in aChmtKeys )
                        {
                            if( theProjManager.bndrAdapter.GetChmt( chmtKey , chmt ) == false ) { continue; }
                            if( theProjManager.meshAdapter.GetElem( chmt.ElemK , elem ) == false ) { continue; }

                            if( elem.nType <= T_ELEM_CS._D_ELEM_TYPE_2D ) { continue; }
                            if( aInStagChKeys.Contains( chmtKey ) ) { aInStagChKeys.Remove( chmtKey ); }
                        }
                    }
                }
                if( nCurStagK == stagKey ) { break; }
            }

            return;
        }

        /// <summary>
        /// DPRO version of the layer replay, with no mesh counterpart. Layers are handled as in the
        /// other layer variants. Boundary sets contribute CHDP keys instead of CHMT keys. A CHDP is
        /// added or removed only when both its record and the surface named by its SurfK can be
        /// read; there is no element-type filter.
        /// </summary>
        private void GetAccumulateAActiveLayrKWithDpro( UInt32 nCurStagK , ref List<UInt32> aInStagLayrKs , ref List<UInt32> aInStagChKeys )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            UInt32[] stagKeys = null;
            theProjManager.stagAdapter.GetStagKeyList(out stagKeys);

            T_STGM_D_CS aStgm;
            foreach( UInt32 stagKey in stagKeys )
            {
                aStgm = new T_STGM_D_CS();
                if( theProjManager.stagAdapter.GetStgm( stagKey , aStgm ) )
                {
                    foreach( UInt32 layrKey in aStgm.aActiveLayrK ) { if ( aInStagLayrKs.Contains( layrKey ) == false ) { aInStagLayrKs.Add( layrKey ); } }
                    foreach( UInt32 layrKey in aStgm.aDeactiveLayrK ) { if( aInStagLayrKs.Contains( layrKey ) ) { aInStagLayrKs.Remove( layrKey ); } }
                    foreach( UInt32 setKey in aStgm.aActiveBsetK )
                    {
                        UInt32[] aChdpKeys = null;
                        theProjManager.bndrAdapter.GetChdpKeyList( setKey , out aChdpKeys );
                        
                        T_CHDP_CS chdp = new T_CHDP_CS();
                        T_SURF_CS surf = new T_SURF_CS();
                        foreach( UInt32 chdpKey in aChdpKeys )
                        {
                            if( theProjManager.bndrAdapter.GetChdp( chdpKey , chdp ) == false ) { continue; }
                            // The surface is only read to confirm SurfK names a readable surface;
                            // none of its fields are used here.
                            if( theProjManager.geomAdapter.GetSurf( chdp.SurfK , surf ) == false ) { continue; }

                            if( aInStagChKeys.Contains( chdpKey ) == false ) { aInStagChKeys.Add( chdpKey ); }
                        }
                    }

                    foreach( UInt32 setKey in aStgm.aDeactiveBsetK )
                    {
                        UInt32[] aChdpKeys = null;
                        theProjManager.bndrAdapter.GetChdpKeyList( setKey , out aChdpKeys );
                        
                        T_CHDP_CS chdp = new T_CHDP_CS();
                        T_SURF_CS surf = new T_SURF_CS();
                        foreach( UInt32 chdpKey in aChdpKeys )
                        {
                            if( theProjManager.bndrAdapter.GetChdp( chdpKey , chdp ) == false ) { continue; }
                            if( theProjManager.geomAdapter.GetSurf( chdp.SurfK , surf ) == false ) { continue; }

                            if( aInStagChKeys.Contains( chdpKey ) ) { aInStagChKeys.Remove( chdpKey ); }
                        }
                    }
                }
                if( nCurStagK == stagKey ) { break; }
            }
        }

		#region DB Event
		/// <summary>
		/// Puts the view in GMAA mode. It tells the grid the key kind, sets GMAT ID labels on or
		/// off for element or layer view, and hides every seed label. It then shows all meshes in
		/// element view, or hides the meshes and shows all layers in layer view. UpdateLabelData
		/// calls this after RestoreViewPropState and before a Print method fills the key list.
		/// </summary>
		private void OnSetGmaaMode( bool IsIDOn )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            this._propGrid.PropType = PROP.GMAA;

            theProjManager.mainAdapter.SetGmatIDLabelOnOff( IsIDOn , this.rdoElem.Checked , false );
            UInt32[] seedKeys = null;
            theProjManager.meshAdapter.GetSeedKeyList( out seedKeys );
            
            T_LABELINFO_CS labelInfo = new T_LABELINFO_CS();
            foreach( UInt32 seedKey in seedKeys )
            {
                // The fourth argument is the same slot SetShowDproAll fills with IsShow, so
                // passing false hides each seed label.
                labelInfo.Set(D_LABEL._SEED, D_CMD.SEED_CMD, seedKey, false, false);
                theProjManager.mainAdapter.UpdateLabel(labelInfo);
            }

            theProjManager.mainAdapter.SetGmatIDLabelOnOff( IsIDOn , this.rdoElem.Checked , false );
            if( this.rdoElem.Checked ) 
            {
                theProjManager.mainAdapter.SetVisibleMeshAll( true , true );
            }
            else 
            {
                theProjManager.mainAdapter.SetVisibleMeshAll( false , false );
                theProjManager.mainAdapter.SetVisibleLayrAll( true , true );
            }
        }
        
        /// <summary>
        /// Like OnSetGmaaMode, with two extra steps before the final label and visibility calls:
        /// polygon alpha color is set to 0.0, and every used SPRO is shown on its curves and
        /// elements without redraw.
        /// </summary>
        private void OnSetSpraMode( bool IsIDOn )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            this._propGrid.PropType = PROP.SPRA;

            theProjManager.mainAdapter.SetSproIDLabelOnOff( IsIDOn , this.rdoElem.Checked , false );
            UInt32[] seedKeys = null;
            theProjManager.meshAdapter.GetSeedKeyList( out seedKeys );
            
            T_LABELINFO_CS labelInfo = new T_LABELINFO_CS();
            foreach( UInt32 seedKey in seedKeys )
            {
                labelInfo.Set(D_LABEL._SEED, D_CMD.SEED_CMD, seedKey, false, false);
                theProjManager.mainAdapter.UpdateLabel(labelInfo);
            }

            // SetShowSproAll is called with redraw off because the visibility call at the end
            // passes its own final argument of true.
            theProjManager.mainAdapter.SetPolygonAlphaColor( 0.0 );
            this.SetShowSproAll( true , false );
            
            theProjManager.mainAdapter.SetSproIDLabelOnOff( IsIDOn , this.rdoElem.Checked , false );
            if( this.rdoElem.Checked )
            {
                theProjManager.mainAdapter.SetVisibleMeshAll( true , true );
            }
            else 
            {
                theProjManager.mainAdapter.SetVisibleMeshAll( false , false );
                theProjManager.mainAdapter.SetVisibleLayrAll( true , true );
            }
        }
        
        /// <summary>
        /// Puts the view in DPRA mode, which never uses element view. Meshes are hidden and polygon
        /// alpha color is set to 0.0. Every used DPRO label is shown, then DPRO ID labels are set
        /// by IsIDOn and all layers are made visible. rdoElem is not consulted because
        /// rdoPropreties_Click forces the layer option whenever DPRA is chosen.
        /// </summary>
        private void OnSetDpraMode( bool IsIDOn )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            this._propGrid.PropType = PROP.DPRA;

            UInt32[] seedKeys = null;
            theProjManager.meshAdapter.GetSeedKeyList( out seedKeys );
            
            T_LABELINFO_CS labelInfo = new T_LABELINFO_CS();
            foreach( UInt32 seedKey in seedKeys )
            {
                labelInfo.Set(D_LABEL._SEED, D_CMD.SEED_CMD, seedKey, false, false);
                theProjManager.mainAdapter.UpdateLabel(labelInfo);
            }

            theProjManager.mainAdapter.SetVisibleMeshAll( false , false );
            theProjManager.mainAdapter.SetPolygonAlphaColor( 0.0 );
            this.SetShowDproAll( true , false );

            theProjManager.mainAdapter.SetDproIDLabelOnOff( IsIDOn , false );
            theProjManager.mainAdapter.SetVisibleLayrAll( true , true );
        }

        /// <summary>
        /// Whole-model GMAA list: every used GMAT key goes both to ReSetGmatIDKeyList, with an
        /// empty second list, and to the grid.
        /// </summary>
        private void PrintNormalGmaa( bool IsIDOn )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            List<UInt32> gmatKeys = new List<UInt32>();
            List<UInt32> sproKeys = new List<UInt32>();
            theProjManager.attrAdapter.GetUsedGmatKeyList( gmatKeys );

            theProjManager.mainAdapter.ReSetGmatIDKeyList( gmatKeys , sproKeys , IsIDOn , true );
            _propGrid.InitGrid( gmatKeys );
        }
        /// <summary>
        /// Whole-model SPRA list: SPRO keys with at least one curve or element use, each taken
        /// once. For example, counts of (0, 0) are skipped while (0, 3) or (1, 0) are kept. Keys
        /// whose count query fails are skipped.
        /// </summary>
        private void PrintNormalSpra( bool IsIDOn )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            UInt32[] keys       = null;
            UInt32[] typeKeys   = null;
            theProjManager.attrAdapter.GetSproKeyList( out keys , out typeKeys );

            List<UInt32> gmatKeys = new List<UInt32>();
            List<UInt32> sproKeys = new List<UInt32>();

            int nSpraCurveCount , nSpraElemCount;
            foreach( UInt32 key in keys )
            {
                nSpraCurveCount = nSpraElemCount = 0;
                if( theProjManager.attrAdapter.GetUsedSproCount( key , ref nSpraCurveCount , ref nSpraElemCount ) == false ){ continue; }
                if( nSpraCurveCount <= 0 && nSpraElemCount <= 0 ){ continue; }
                if( sproKeys.Contains( key ) ) { continue; }

                sproKeys.Add( key );
            }

            theProjManager.mainAdapter.ReSetSproIDKeyList( sproKeys , gmatKeys , IsIDOn , true );
            _propGrid.InitGrid( sproKeys );
        }
        /// <summary>
        /// Whole-model DPRA list: walks the DPRA keys and collects the distinct DproK each one
        /// refers to. For example, three DPRA entries pointing at DPRO 4, 4 and 7 give [4, 7].
        /// Entries that can't be read are skipped.
        /// </summary>
        private void PrintNormalDpra( bool IsIDOn )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            UInt32[] keys = null;
            theProjManager.attrAdapter.GetDpraKeyList( out keys );

            List<UInt32> gmatKeys = new List<UInt32>();
            List<UInt32> dproKeys = new List<UInt32>();

            T_DPRA_CS dpra = new T_DPRA_CS();
            foreach( UInt32 key in keys )
            {
                if( theProjManager.attrAdapter.GetDpra( key , dpra ) == false ) { continue; }
                if( dproKeys.Contains( dpra.DproK ) ) { continue; }
                
                dproKeys.Add( dpra.DproK );
            }

            theProjManager.mainAdapter.ReSetDproIDKeyList( dproKeys , gmatKeys , IsIDOn , true );
            _propGrid.InitGrid( dproKeys );
        }

        /// <summary>
        /// Stage-filtered GMAA list. A stage of type 5, 7 or 8 counts as Is2D and is replayed by
        /// layers; any other stage is replayed by meshes. A used GMAT key is kept when it has a
        /// user active at the selected stage. The resulting keys go to ReSetGmatIDKeyList, together
        /// with the accumulated CHMT keys, and to the grid.
        /// </summary>
        private void PrintGmaaInStage( bool IsIDOn )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            UInt32 nAnalK = this.cmbAnal.GetCurSelKey();
            UInt32 nStagK = this.cmbStag.GetCurSelKey();
            
            //2D 여부
            bool Is2D = false;
            T_STAG_D_CS aStag = new T_STAG_D_CS();
            theProjManager.stagAdapter.GetStag( nStagK , aStag );
            Is2D = ( aStag.nType == 5 || aStag.nType == 7 || aStag.nType == 8 );

            List<UInt32> aInStagLayrKs  = new List<UInt32>();
            List<UInt32> aInStagChKeys  = new List<UInt32>();

            // Both helpers fill aInStagLayrKs and aInStagChKeys. In the mesh branch the first list
            // ends up holding mesh keys, despite its name.
            if( Is2D  ) { GetAccumulateAActiveLayrKWithGmat( nStagK , ref aInStagLayrKs , ref aInStagChKeys ); }
            else        { GetAccumulateAActiveMeshSetKWithGmat( nStagK , ref aInStagLayrKs , ref aInStagChKeys ); }

            List<UInt32> gmatKeyList = new List<UInt32>();
            List<UInt32> usedGmatKeys = new List<UInt32>();
            theProjManager.attrAdapter.GetUsedGmatKeyList( usedGmatKeys );
            
            foreach( UInt32 gmatKey in usedGmatKeys )
            { 
                if( Is2D  )
                {
                    List<UInt32> aEntityTypes = new List<UInt32>();
                    List<UInt32> aEntityKeys = new List<UInt32>();
                    // In the Is2D branch, each entity key from GetGmatUser is read as a surface.
                    // The GMAT is kept as soon as one readable surface sits on a layer (lkey) in
                    // the active list.
                    if( theProjManager.attrAdapter.GetGmatUser( gmatKey , aEntityTypes , aEntityKeys ) )
                    {
                        foreach( UInt32 surfKey in aEntityKeys )
                        {
                            T_SURF_CS surf = new T_SURF_CS();
                            if( theProjManager.geomAdapter.GetSurf( surfKey , surf ) == false ) { continue; }
                            if( aInStagLayrKs.Contains( surf.lkey ) == false ) { continue; }
                            if( gmatKeyList.Contains( gmatKey ) ) { continue; }
                            gmatKeyList.Add( gmatKey );
                        }
                    }
                }
                else
                {
                    List<UInt32> aElemKeys = new List<UInt32>();
                    if( theProjManager.attrAdapter.GetGmatUser( gmatKey , aElemKeys ) )
                    {
                        // In the other branch, the GMAT is kept when at least one key in the
                        // accumulated list also appears in the element keys GetGmatUser returned.
                        var connectedElemKeys = aInStagLayrKs.Select(temp => temp).Intersect(aElemKeys.Select(temp=>temp));
                        if (connectedElemKeys.ToArray().Length > 0 && gmatKeyList.Contains(gmatKey) == false) { gmatKeyList.Add(gmatKey); }
                    }
                }
            }

            theProjManager.mainAdapter.ReSetGmatIDKeyList( gmatKeyList , aInStagChKeys , IsIDOn , true );
            _propGrid.InitGrid( gmatKeyList );
        }
        /// <summary>
        /// Stage-filtered SPRA list, split by the same Is2D stage-type test as PrintGmaaInStage.
        /// All SPRO keys are tested, not only used ones; a key is kept when one of its users is
        /// active at the selected stage. The result goes to ReSetSproIDKeyList, with the
        /// accumulated CHMT keys, and to the grid.
        /// </summary>
        private void PrintSpraInStage( bool IsIDOn )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            UInt32 nAnalK = this.cmbAnal.GetCurSelKey();
            UInt32 nStagK = this.cmbStag.GetCurSelKey();
            
            //2D 여부
            bool Is2D = false;
            T_STAG_D_CS aStag = new T_STAG_D_CS();
            theProjManager.stagAdapter.GetStag( nStagK , aStag );
            Is2D = ( aStag.nType == 5 || aStag.nType == 7 || aStag.nType == 8 );

            List<UInt32> aInStagMeshKs  = new List<UInt32>();
            List<UInt32> aInStagChKeys  = new List<UInt32>();

            if( Is2D  ) { GetAccumulateAActiveLayrKWithSpro( nStagK , ref aInStagMeshKs , ref aInStagChKeys ); }
            else        { GetAccumulateAActiveMeshSetKWithSpro( nStagK , ref aInStagMeshKs , ref aInStagChKeys ); }

            UInt32[] keys       = null;
            UInt32[] typeKeys   = null;
            theProjManager.attrAdapter.GetSproKeyList( out keys , out typeKeys );

            List<UInt32> sproKeyList = new List<UInt32>();
    
            foreach( UInt32 key in keys )
            {

                List<UInt32> aElemKeys = new List<UInt32>();
                List<UInt32> aEntityKeys= new List<UInt32>();
                if( theProjManager.attrAdapter.GetSproUser( key , aElemKeys , aEntityKeys ) )
                {
                    if( Is2D )
                    {
                        // Is2D branch: entity keys are read as curves, and the SPRO counts when
                        // one readable curve lies on an active layer (lkey).
                        foreach( UInt32 curvKey in aEntityKeys )
                        {
                            T_CURV_CS curv = new T_CURV_CS();
                            if( theProjManager.geomAdapter.GetCurv( curvKey , curv ) == false ) { continue; }
                            if( aInStagMeshKs.Contains( curv.lkey ) == false ) { continue; }

                            if( sproKeyList.Contains( key ) ) { continue; }
                            sproKeyList.Add( key );
                        }
                    }
                    else
                    {
                        // Mesh branch: for each active mesh that can be read, the SPRO counts when
                        // any of its element users is among the mesh's aElemK. For example, users
                        // {10, 11} and a mesh with elements {11, 12} share 11, so the key is kept.
                        foreach( UInt32 meshKey in aInStagMeshKs )
                        {
                            T_MESH_CS mesh = new T_MESH_CS();
                            if( theProjManager.meshAdapter.GetMesh( meshKey , mesh ) == false ) { continue; }
                            var connectedElemKeys = aElemKeys.Select(temp => temp).Intersect(mesh.aElemK.Select(temp => temp));
                            if (connectedElemKeys.ToArray().Length > 0 && sproKeyList.Contains(key) == false) { sproKeyList.Add(key); }
                        }
                    }
                }
            }
            
            theProjManager.mainAdapter.ReSetSproIDKeyList( sproKeyList , aInStagChKeys , IsIDOn , true );
            _propGrid.InitGrid( sproKeyList );
        }
        /// <summary>
        /// Stage-filtered DPRA list, always replayed by layers. A DPRO key is kept when one of its
        /// user surfaces can be read and lies on an active layer. After the ID key list is reset,
        /// the target attribute (TgtAttrK) of every active CHDP is appended as well. Those extra
        /// keys therefore reach the grid but are not in the list passed to ReSetDproIDKeyList.
        /// </summary>
        private void PrintDpraInStage( bool IsIDOn )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }

            UInt32 nAnalK = this.cmbAnal.GetCurSelKey();
            UInt32 nStagK = this.cmbStag.GetCurSelKey();
            
            List<UInt32> aInStagLayrKs  = new List<UInt32>();
            List<UInt32> aInStagChKeys  = new List<UInt32>();
            GetAccumulateAActiveLayrKWithDpro( nStagK , ref aInStagLayrKs , ref aInStagChKeys );

            UInt32[] keys = null;
            theProjManager.attrAdapter.GetDproKeyList( out keys );
            
            List<UInt32> dproKeyList = new List<UInt32>();
            List<UInt32> aEntityKeys= new List<UInt32>();
            foreach( UInt32 key in keys )
            {
                // A fresh list per key keeps one key's user surfaces from carrying over to the
                // next.
                aEntityKeys = new List<UInt32>();
                if( theProjManager.attrAdapter.GetDproUser( key , aEntityKeys ) )
                {
                    foreach( UInt32 surfKey in aEntityKeys )
                    {
                        T_SURF_CS surf = new T_SURF_CS();
                        if( theProjManager.geomAdapter.GetSurf( surfKey , surf ) == false ) { continue; }
                        if( aInStagLayrKs.Contains( surf.lkey ) == false ) { continue; }

                        if( dproKeyList.Contains( key ) ) { continue; }
                        dproKeyList.Add( key );
                    }
                }
            }

            theProjManager.mainAdapter.ReSetDproIDKeyList( dproKeyList , aInStagChKeys , IsIDOn , true );

            T_CHDP_CS chdp = new T_CHDP_CS();
            // CHDPs that can't be read are skipped, and Contains keeps each target key at most
            // once alongside the keys already found.
            foreach( UInt32 key in aInStagChKeys )
            {
                if( theProjManager.bndrAdapter.GetChdp( key , chdp ) == false ) { continue; }
                if( dproKeyList.Contains( chdp.TgtAttrK ) ) { continue; }
                
                dproKeyList.Add( chdp.TgtAttrK );
            }

            _propGrid.InitGrid( dproKeyList );
        }
        #endregion
        #endregion
        #region user function
		/// <summary>
		/// The analysis combo and label follow IsEnabled directly. The stage combo and label are
		/// enabled only when IsEnabled is true and at least one stage is listed. For example,
		/// checking the box while a non-stage analysis is selected leaves the stage combo empty and
		/// disabled.
		/// </summary>
		private void UpdateGrpAnalStag( bool IsEnabled )
        {
            this.lblAnal.Enabled = cmbAnal.Enabled = IsEnabled;
            this.lblStag.Enabled = cmbStag.Enabled = ( IsEnabled && cmbStag.Items.Count > 0 );
        }

        /// <summary>
        /// Refills the analysis combo with every analysis case whose record can be read and selects
        /// the first one. With no cases, nothing is selected. _IsAnalChanging is set for the
        /// duration, so the selection changes caused by the refill are ignored by
        /// cmbAnal_SelectedIndexChanged.
        /// </summary>
        private void UpdateAnalData()
        {
            this._IsAnalChanging = true;

            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return; }
            
            cmbAnal.ResetItem();
            
            UInt32[] keys;
            theProjManager.stagAdapter.GetAcasKeyList(out keys);
            
            T_ACAS_CS acas = new T_ACAS_CS();
            foreach (UInt32 key in keys)
            {
                if (theProjManager.stagAdapter.GetAcas(key, acas) == false) {continue;}
                
                cmbAnal.AddItem( key , acas.strName );
            }

            if( cmbAnal.Items.Count > 0 ) { cmbAnal.SelectedIndex = 0; }

            this._IsAnalChanging = false;
        }

        /// <summary>
        /// Rebuilds the stage combo for the analysis currently selected in cmbAnal, then selects
        /// the first stage if there is one. _IsStagChanging is held for the duration, so the refill
        /// does not trigger cmbStag_SelectedIndexChanged.
        /// </summary>
        private void UpdateStagData()
        {
            this._IsStagChanging = true;

            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return; }
            cmbStag.ResetItem();

            // Stays false when the selected analysis can't be read or is not a stage analysis,
            // which keeps the stage combo disabled.
            bool IsStagModel = false;
            UInt32 nCurAnalCaseKey = cmbAnal.GetCurSelKey();
            T_ACAS_CS acas = new T_ACAS_CS();
            if( theProjManager.stagAdapter.GetAcas( nCurAnalCaseKey , acas ) )
            {
                // Stages are listed only for a construction-stage analysis (type 1). For any other
                // type the combo stays empty and disabled.
                if( acas.nAnalysisType == (int)D_ANAL_TYPE._STAG )
                {
                    UInt32[] keys;
                    theProjManager.stagAdapter.GetStagKeyList( out keys );

                    T_STAG_D_CS stag = new T_STAG_D_CS(); 
                    foreach ( UInt32 key in keys )
                    {
                        if( theProjManager.stagAdapter.GetStag(key, stag)==false){continue;}
                        cmbStag.AddItem( key , stag.strName );
                    }

                    IsStagModel = true;
                }
            }

            // While the analysis combo is disabled, meaning the changed-properties box is off, the
            // stage combo stays disabled even for a stage analysis.
            this.lblStag.Enabled = cmbStag.Enabled = ( cmbAnal.Enabled == false ? false : IsStagModel );
            if( cmbStag.Items.Count > 0 ){ cmbStag.SelectedIndex = 0; }

            this._IsStagChanging = false;
        }

		/// <summary>
		/// Rebuilds everything the dialog shows, in a fixed order. RestoreViewPropState first
		/// clears all three kinds, so the mode method that follows only has to turn on its own
		/// kind. Exactly one Print method then fills the ID key list and the grid. Finally the Gui
		/// room is echoed with REENTER.
		/// </summary>
		private void UpdateLabelData()
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return; }
            this.RestoreViewPropState( false );

            // ID labels count as on only while btnShow is in its Flat style.
            bool IsIDOn = ( btnShow.FlatStyle == FlatStyle.Flat );
            if( rdoGmaa.Checked ) { this.OnSetGmaaMode( IsIDOn ); }
            else if( rdoSpra.Checked ) { this.OnSetSpraMode( IsIDOn ); }
            else if( rdoDpra.Checked ) { this.OnSetDpraMode( IsIDOn ); }
            
            // Stays false unless the box is checked and the selected analysis is a stage analysis.
            // Checking the box with any other analysis type therefore still shows the whole-model
            // list.
            bool IsStagDraw = false;
            if( chkChangedPropShow.Checked )
            {
                UInt32 nAnalK = cmbAnal.GetCurSelKey();
                T_ACAS_CS acas = new T_ACAS_CS();
                theProjManager.stagAdapter.GetAcas( nAnalK , acas );
                IsStagDraw = ( acas.nAnalysisType == (int)D_ANAL_TYPE._STAG );
                if( IsStagDraw )
                {
                    if( rdoGmaa.Checked ) { this.PrintGmaaInStage( IsIDOn ); }
                    else if( rdoSpra.Checked ) { this.PrintSpraInStage( IsIDOn ); }
                    else if( rdoDpra.Checked ) { this.PrintDpraInStage( IsIDOn ); }
                }
            }
            if( IsStagDraw == false )
            {
                if( rdoGmaa.Checked ) { this.PrintNormalGmaa( IsIDOn ); }
                else if( rdoSpra.Checked ) { this.PrintNormalSpra( IsIDOn ); }
                else if( rdoDpra.Checked ) { this.PrintNormalDpra( IsIDOn ); }
            }

			Room theRoom = RoomManager.INSTANCE.RequestRoom(RoomType.Gui);
			if (theRoom != null) {theRoom.Echo(this , EchoType.REENTER );}
        }
        #endregion

        #region DBUpdateConnector
        /// <summary>
        /// Reacts only to the _BUFFER_AFTER hint with a non-empty buffer. Every buffered command is
        /// scanned before anything is refreshed, so a batch of changes causes at most one
        /// UpdateLabelData. A project-model modify command re-runs InitCtrls and Data2Dlg. Stage,
        /// stage-member or analysis-case commands rebuild the combos. Layer, mesh and property
        /// commands only mark the view for refresh.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if ( lHint != D_UPDATE._BUFFER_AFTER ) { return ; }
            
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.NCurrentBufferSize < 1 ) { return ; }
            
            int Command;
            Boolean IsUpdateView = false;
            Boolean IsAnalStageKey = false;
            for(int i = 0; i < theProjManager.UpdateCommand.Count ; i ++)
            {
                Command = theProjManager.UpdateCommand[i];
                Int32 nKey = theProjManager.UpdateKey[i];

				if( Command == D_CMD.PMDL_MFD || Command == D_CMD.PMDL_MFS )
                {
					// Resets the option buttons, checkbox and combos to their defaults and refills
					// both lists before the view is refreshed.
					InitCtrls();
					Data2Dlg();
                    IsUpdateView = true;
                }
                else if ( Command == D_CMD.STAG_ADD || Command == D_CMD.STAG_DEL  || Command == D_CMD.STAG_MFD  || Command == D_CMD.STAG_MFS  ||
                          Command == D_CMD.STGM_ADD || Command == D_CMD.STGM_DEL || Command == D_CMD.STGM_MFD || Command == D_CMD.STGM_MFS ||
                          Command == D_CMD.ACAS_ADD || Command == D_CMD.ACAS_DEL || Command == D_CMD.ACAS_MFD || Command == D_CMD.ACAS_MFS )
                {
                    IsAnalStageKey = true;
                    IsUpdateView = true;
                }
                else if ((Command == D_CMD.LAYR_ADD || Command == D_CMD.LAYR_DEL || Command == D_CMD.LAYR_MFD || Command == D_CMD.LAYR_MFS ||
							Command == D_CMD.MESH_ADD || Command == D_CMD.MESH_DEL || Command == D_CMD.MESH_MFD || Command == D_CMD.MESH_MFS ||
                            Command == D_CMD.GMAT_ADD || Command == D_CMD.GMAT_DEL || Command == D_CMD.GMAT_MFD || Command == D_CMD.GMAT_MFS ||
                            Command == D_CMD.SPRO_ADD || Command == D_CMD.SPRO_DEL || Command == D_CMD.SPRO_MFD || Command == D_CMD.SPRO_MFS ||
                            Command == D_CMD.DPRO_ADD || Command == D_CMD.DPRO_DEL || Command == D_CMD.DPRO_MFD || Command == D_CMD.DPRO_MFS ||
                            Command == D_CMD.GMAA_ADD || Command == D_CMD.GMAA_DEL || Command == D_CMD.GMAA_MFD || Command == D_CMD.GMAA_MFS ||
                            Command == D_CMD.SPRA_ADD || Command == D_CMD.SPRA_DEL || Command == D_CMD.SPRA_MFD || Command == D_CMD.SPRA_MFS ||
                            Command == D_CMD.DPRA_ADD || Command == D_CMD.DPRA_DEL || Command == D_CMD.DPRA_MFD || Command == D_CMD.DPRA_MFS
                            ) && IsUpdateView == false )
                {
                    IsUpdateView = true;
                }
            }

            if( IsAnalStageKey == true )
            {
                // Both combos are refilled, and the keys selected beforehand are reapplied when
                // the combo is enabled and the key still exists. For example, with stage 12
                // selected and stage 9 deleted, the refill first selects index 0 and
                // SetCurrentSelByKey then reselects 12. A key is read only from an enabled combo,
                // and 0 is kept otherwise.
                this._IsStagChanging = true;

                UInt32 analK  = 0;
                UInt32 stageK = 0;
                if( this.cmbAnal.Enabled == true ){ analK = this.cmbAnal.GetCurSelKey(); }
                if( this.cmbStag.Enabled == true ){ stageK = this.cmbStag.GetCurSelKey(); }

                this.UpdateAnalData();
                this.UpdateStagData();

                if( this.cmbAnal.Enabled == true && this.cmbAnal.Exist( analK ) == true ) { this.cmbAnal.SetCurrentSelByKey( analK ); }
                if( this.cmbStag.Enabled == true && this.cmbStag.Exist( stageK ) == true ) { this.cmbStag.SetCurrentSelByKey( stageK ); }
                
                this._IsStagChanging = false;
            }
            if( IsUpdateView == true ) { this.UpdateLabelData(); }
        }
		/// <summary>
		/// Joining and leaving a room both do nothing when the room is null.
		/// </summary>
		public void CheckIn( ref Room room )
		{
			if ( room == null ) { return; }
			room.Accept(this);
		}
		public void CheckOut( ref Room room )
		{
			if ( room == null ) { return; }
			room.Remove(this);
		}
		/// <summary>
		/// Echoes from other room members are ignored by this dialog.
		/// </summary>
		public void Echo( RoomMember Caller , EchoType echoType )
		{
		}
		public void ReturnEcho( RoomMember Sender , EchoType receiveType )
		{
		}
        #endregion
        #region Control Event Handler
		/// <summary>
		/// With a database connected, this saves both display modes, sets both to 1 and applies
		/// them. It then connects to NotifyCtrl so notifyUpdate receives changes, joins the Command
		/// room and echoes PER_ENTER to it. Without a database, none of this runs, including the
		/// base handler.
		/// </summary>
		protected override void OnHandleCreated( EventArgs e )
        {
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }
            
            T_DISP_OPT_CS oOption = new T_DISP_OPT_CS();
            theProjManager.mainAdapter.GetDisplayOption( oOption );
            this._nGeomOriginDisplayMode = oOption.GeomDisplay.nDisplayMode;
            this._nElemOriginDisplayMode = oOption.ElemDisplay.nDisplayMode;

            oOption.GeomDisplay.nDisplayMode = 1;
            oOption.ElemDisplay.nDisplayMode = 1;
            theProjManager.mainAdapter.SetDisplayOption( oOption , true );

            NotifyCtrl.connect( this );
            Room theRoom = RoomManager.INSTANCE.RequestRoom( RoomType.Command );
            this.CheckIn( ref theRoom );
            if( theRoom != null ) { theRoom.Echo( this , EchoType.PER_ENTER ); }

			base.OnHandleCreated(e);
        }
        /// <summary>
        /// Without a database, only the notification and room teardown runs, with PER_EXIT echoed
        /// before leaving. With one, the view is first cleared with a redraw and the display modes
        /// saved in OnHandleCreated are written back, then the same teardown follows.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {            
            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false )
            {
                NotifyCtrl.disconnect( this );
                Room theRoomOut = RoomManager.INSTANCE.RequestRoom( RoomType.Command );
                if( theRoomOut != null ) { theRoomOut.Echo( this , EchoType.PER_EXIT ); }
                this.CheckOut( ref theRoomOut );
                base.OnHandleDestroyed(e);
                return ;
            }

            this.RestoreViewPropState( true );

            T_DISP_OPT_CS oOption = new T_DISP_OPT_CS();
            theProjManager.mainAdapter.GetDisplayOption(oOption);
            oOption.GeomDisplay.nDisplayMode = this._nGeomOriginDisplayMode;
            oOption.ElemDisplay.nDisplayMode = this._nElemOriginDisplayMode;
            theProjManager.mainAdapter.SetDisplayOption( oOption, true );

            NotifyCtrl.disconnect( this );
            Room theRoom = RoomManager.INSTANCE.RequestRoom( RoomType.Command );
            if( theRoom != null ) { theRoom.Echo( this , EchoType.PER_EXIT ); }
            this.CheckOut( ref theRoom );

			base.OnHandleDestroyed(e);
        }
		/// <summary>
		/// Order matters: InitCtrls sets the defaults, Data2Dlg fills the combos those defaults
		/// refer to, and UpdateLabelData then draws from both.
		/// </summary>
		public void OnLoadForm(object sender, EventArgs e)
		{
            this.InitCtrls();
            this.Data2Dlg();
            this.UpdateLabelData(); 
		}
		/// <summary>
		/// The element option is disabled while DPRA is selected. GMAA and SPRA get back their
		/// remembered element or layer choice, and DPRA is forced to layer view. For example, GMAA
		/// set to layers, then switching to SPRA, shows elements; going back to GMAA shows layers
		/// again. Both options are set explicitly so the pair never disagrees.
		/// </summary>
		private void rdoPropreties_Click( object sender , System.EventArgs e )
		{
            this.rdoElem.Enabled    = ( this.rdoDpra.Checked == false );
            if( this.rdoGmaa.Checked ) { rdoElem.Checked = this._CheckGmaaElemMode; rdoLayr.Checked = !this._CheckGmaaElemMode; }
            if( this.rdoSpra.Checked ) { rdoElem.Checked = this._CheckSpraElemMode; rdoLayr.Checked = !this._CheckSpraElemMode; }
            if( this.rdoDpra.Checked ) { rdoLayr.Checked = true; }

            this.UpdateLabelData();
		}

		/// <summary>
		/// Stores the new element or layer choice for the current kind. DPRA records nothing, since
		/// only layer view applies to it.
		/// </summary>
		private void rdoElemLayr_Click( object sender , System.EventArgs e )
		{
            if( this.rdoGmaa.Checked ) { this._CheckGmaaElemMode = this.rdoElem.Checked; }
            if( this.rdoSpra.Checked ) { this._CheckSpraElemMode = this.rdoElem.Checked; }
            this.UpdateLabelData();
		}
		/// <summary>
		/// Enables or disables the analysis and stage combos to match the box, then refreshes,
		/// which switches between the stage-filtered and whole-model lists.
		/// </summary>
		private void chkChangedPropShow_CheckedChanged(object sender, System.EventArgs e)
		{
            this.UpdateGrpAnalStag( chkChangedPropShow.Checked );
            this.UpdateLabelData();
		}

		/// <summary>
		/// A new analysis changes which stages exist, so the stage list is rebuilt, with its first
		/// stage selected, before the view is refreshed. The handler is ignored during init and
		/// refills.
		/// </summary>
		private void cmbAnal_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if( this.IsStateChanging() ) { return ; }
            
            this.UpdateStagData();
            this.UpdateLabelData();
		}

		private void cmbStag_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if( this.IsStateChanging() ) { return ; }
            this.UpdateLabelData();
		}
		/// <summary>
		/// IsShow is the state before the click, so !IsShow is the new state. For example, a
		/// Standard button gives IsShow false; the button becomes Flat and the current kind's ID
		/// labels are turned on. The style flips even without a database, and later UpdateLabelData
		/// calls read the same state.
		/// </summary>
		private void btnShow_Click(object sender, System.EventArgs e)
		{
            bool IsShow = ( btnShow.FlatStyle == FlatStyle.Flat );
            btnShow.FlatStyle = ( IsShow ? FlatStyle.Standard : FlatStyle.Flat );

            DBAdapter theProjManager = DBAdapter.GetDocPoint();
            if( theProjManager.isConnectDB() == false ){ return ; }
            
            if( this.rdoGmaa.Checked ) { theProjManager.mainAdapter.SetGmatIDLabelOnOff( !IsShow , this.rdoElem.Checked , true ); }
            if( this.rdoSpra.Checked ) { theProjManager.mainAdapter.SetSproIDLabelOnOff( !IsShow , this.rdoElem.Checked , true ); }
            if( this.rdoDpra.Checked ) { theProjManager.mainAdapter.SetDproIDLabelOnOff( !IsShow , true ); }
		}

		/// <summary>
		/// Opens the settings dialog modally and disposes it once it closes.
		/// </summary>
		private void btnViewPropSetting_Click(object sender, System.EventArgs e)
		{
            ViewPropertiesSettingDlg dlg = new ViewPropertiesSettingDlg();
            dlg.ShowDialog();
            dlg.Dispose();
		}

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Help requests go to the main form's online help when a database is connected and a main
        /// form exists; otherwise they are ignored.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
			DBAdapter theProjManager = DBAdapter.GetDocPoint();
			if( theProjManager.isConnectDB() == false ){ return ; }

			FormMainBase theFormMainBase = theProjManager.CtrlManager.FormMain;
			if( theFormMainBase != null )
			{
				theFormMainBase.ExecuteOnlineHelp(sender , hlpevent);
			}
        }
		#endregion
    }
}
