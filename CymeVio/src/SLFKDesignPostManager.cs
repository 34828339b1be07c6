/*
 * Opens and manages the docking panes that show design results: one summary pane, and one detail
 * pane for each key that GetSdgnKeyList returns. A map from each key to the name read from its
 * case record is kept, and pane names double as the keys that FindDockingPaneByName searches with.
 * The only instance comes from GetInstance; building it fills the map and then registers with
 * NotifyCtrl so that notifyUpdate receives document hints. A hint for a selection, an opened file
 * or a destroyed document closes every pane; an update-buffer hint closes or renames panes for the
 * changed cases.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BCGSoft.ControlBars;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public class SLFKDesignPostManager : DBUpdateConnector
    {
        /// <summary>
        /// Created on the first GetInstance call; creation has no locking.
        /// </summary>
        private static SLFKDesignPostManager _Instance = null;

        private DBAdapter _DB;

        //Dic<AcasK, Name>
        private Dictionary<UInt32, String> _dicPaneName;

        /// <summary>
        /// Localized title that serves as both the summary pane's name and the name it is searched
        /// by, so reopening and closing find the same pane.
        /// </summary>
        private String _strSummary = TM._LS("IDS_SOLI_RESULT_SUMMARY_TABLE");

        /// <summary>
        /// _DB must be set before InitPaneDic reads through it, and NotifyCtrl.connect comes last
        /// so the object is fully built when it joins the notifier.
        /// </summary>
        private SLFKDesignPostManager()
        {
            _DB = DBAdapter.GetDocPoint();
            _dicPaneName = new Dictionary<UInt32, String>();

            TM._LS("IDS_SOLI_RESULT_SUMMARY_TABLE");

            InitPaneDic();

            NotifyCtrl.connect(this);
        }

        /// <summary>
        /// Rebuilds the map from scratch; Clear comes first so a repeated call does not collide
        /// with old keys, and Add throws ArgumentException if the key list repeats a key.
        /// </summary>
        private void InitPaneDic()
        {
            _dicPaneName.Clear();
            UInt32[] AcasKs;
            int nAcNum = _DB.stagAdapter.GetSdgnKeyList(out AcasKs);
            // Loops on the count GetSdgnKeyList returns, not on the array's length.
            for (int i = 0; i < nAcNum; i++)
            {
                String strName = GetPaneName(AcasKs[i]);
                _dicPaneName.Add(AcasKs[i], strName);
            }
        }

        public static SLFKDesignPostManager GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new SLFKDesignPostManager();
            }
            return _Instance;
        }

        /// <summary>
        /// An existing summary pane is focused instead of duplicated; a new one is docked at the
        /// top and disposed when closed, so the next call builds it again.
        /// </summary>
        public void MakeSummaryTab()
        {
            DockingPaneManager DPM = DockingPaneManager.GetInstance();

            BCGSoft.ControlBars.DockingPane DP = DPM.FindDockingPaneByName(_strSummary);
            if (DP == null)
            {
                Control Pane = new SLFKSummaryTable();
                Pane.Name = _strSummary;
                Pane.Text = _strSummary;
                DP = DPM.CreateDockingPane(Pane);
                DPM.DisposeWhenClose(DP);
                DPM.AttachDockingPane(DockingPaneState.DockTop, DP);
            }
            else
            {
                DPM.FocusDockingPane(DP);
            }
        }

        /// <summary>
        /// Same find-or-create pattern as the summary pane, keyed by the case name read at call
        /// time.
        /// </summary>
        public void MakeDetailTable(UInt32 SdgnK)
        {
            DockingPaneManager DPM = DockingPaneManager.GetInstance();

            BCGSoft.ControlBars.DockingPane DP;
            String pname = GetPaneName(SdgnK);

            DP = DPM.FindDockingPaneByName(pname);
            if (DP == null)
            {

                SLFKDesignPostPane Pane = GetPane(SdgnK);
                Pane.Name = pname;
                Pane.Text = pname;
                DP = DPM.CreateDockingPane(Pane);
                DPM.DisposeWhenClose(DP);
                DPM.AttachDockingPane(DockingPaneState.DockTop, DP);
            }
            else
            {
                DPM.FocusDockingPane(DP);
            }
        }
        /// <summary>
        /// nType selects the pane: 0 a compact pane, 1 a consolidation pane with a grid flag, 2 an
        /// SLFKStealPane. When GetSdgnBase returns false or nType is any other value, the result is
        /// null.
        /// </summary>
        private SLFKDesignPostPane GetPane(UInt32 SdgnK)
        {
            SLFKDesignPostPane Pane = null;
            T_SDGN_BASE_CS SdgnMother = new T_SDGN_BASE_CS();
            if (_DB.stagAdapter.GetSdgnBase(SdgnK, SdgnMother))
            {
                if (SdgnMother.nType == 0u)
                {
                    T_SDGN_COMP_CS CompD = new T_SDGN_COMP_CS();
                    _DB.stagAdapter.GetSdgnComp(SdgnK, CompD);

                    Pane = new SLFKCompactPane(SdgnMother, CompD); 
                }
                else if (SdgnMother.nType == 1u)
                {
                    Boolean IsGrid;
                    IsGrid = GetIsGridType(SdgnK);

                    T_SDGN_CONS_CS ConsD = new T_SDGN_CONS_CS();
                    _DB.stagAdapter.GetSdgnCons(SdgnK, ConsD);

                    Pane = new SLFKConsolidationPane(SdgnMother, ConsD, IsGrid);
                }
                else if (SdgnMother.nType == 2u)
                {
                    T_SDGN_STEL_CS StelD = new T_SDGN_STEL_CS();
                    _DB.stagAdapter.GetSdgnStel(SdgnK, StelD);

                    Pane = new SLFKStealPane(SdgnMother, StelD);
                }
            }

            return Pane;
        }

        /// <summary>
        /// Follows a chain of records: case record, its first active key aActivePrevK[0], that
        /// record's SproK, then the consolidation property. A property nType of 0 gives true; any
        /// other value gives false.
        /// </summary>
        private Boolean GetIsGridType(UInt32 SdgnK)
        {
            Boolean IsGrid;

            T_ACAS_CS AcD = new T_ACAS_CS();
            T_PREV_CS PvD = new T_PREV_CS();
            T_SPRO_SLFD_CONS_CS ConsD = new T_SPRO_SLFD_CONS_CS();

            _DB.stagAdapter.GetAcas(SdgnK, AcD);
            _DB.attrAdapter.GetPrev(AcD.aActivePrevK[0], PvD);
            _DB.attrAdapter.GetSproSlfdCons(PvD.SproK, ConsD);

            if (ConsD.nType == 0)
            {
                IsGrid = true;
            }
            else
            {
                IsGrid = false;
            }

            return IsGrid;
        }

        /// <summary>
        /// Returns the name stored in the case record at call time; it becomes both the pane name
        /// and the map value.
        /// </summary>
        private String GetPaneName(UInt32 AcasK)
        {
            T_ACAS_CS AcasD = new T_ACAS_CS();
            _DB.stagAdapter.GetAcas(AcasK, AcasD);
            return AcasD.strName;
        }

        /// <summary>
        /// Looks the pane up by name and closes it; if the manager is absent or no pane matches,
        /// nothing happens.
        /// </summary>
        private void ColsePane(String strTable)
        {
            BCGSoft.ControlBars.DockingPane DP = null;
            // No pane manager (its main window closed): no pane is left to close.
            DockingPaneManager DPM = DockingPaneManager.GetInstance();
            if (DPM != null)
                DP = DPM.FindDockingPaneByName(strTable);
            if (DP != null)
                DP.Close();
        }

        /// <summary>
        /// Hints other than these four are ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == D_UPDATE._SEL_PRE || lHint == D_UPDATE._AFTER_OPEN_FILE
                    || lHint == D_UPDATE._DOC_DESTROYED)
            {
                CloseAllPane();
            }
            else if (lHint == D_UPDATE._BUFFER_AFTER)
            {
                AdjustChangedAcas();
            }

        }

        /// <summary>
        /// Walks the first NCurrentBufferSize entries of the parallel arrays UpdateCommand and
        /// UpdateKey. For example, when case 5 is renamed from "A" to "B", its entry closes pane
        /// "A" and stores "B" in the map.
        /// </summary>
        private void AdjustChangedAcas()
        {
            String PaneName;
            for (int i = 0; i < _DB.NCurrentBufferSize; i++)
            {
                int nCmd = _DB.UpdateCommand[i];
                UInt32 AcasK = (UInt32)_DB.UpdateKey[i];

                // A case without a design result has no pane and is not in the map.
                if (nCmd == D_CMD.ACAS_DEL && _dicPaneName.ContainsKey(AcasK))
                {
                    PaneName = _dicPaneName[AcasK];
                    ColsePane(PaneName);
                    _dicPaneName.Remove(AcasK);
                }
                else if ((nCmd == D_CMD.ACAS_MFD || nCmd == D_CMD.ACAS_MFS) && _dicPaneName.ContainsKey(AcasK))
                {
                    PaneName = _dicPaneName[AcasK];
                    ColsePane(PaneName);
                    // The name is re-read only after the close, because the close has to search
                    // under the old name.
                    _dicPaneName[AcasK] = GetPaneName(AcasK);
                }
                else if (nCmd == D_CMD.ACAS_ADD)
                {
                    // An added case triggers a full rebuild, which picks up the new key through
                    // GetSdgnKeyList.
                    InitPaneDic();
                }
            }
        }

        /// <summary>
        /// The loop only reads the map; InitPaneDic runs after it, because changing a Dictionary
        /// during foreach throws InvalidOperationException.
        /// </summary>
        private void CloseAllPane()
        {
            String PaneName;
            foreach (KeyValuePair<UInt32, String> Node in _dicPaneName)
            {
                PaneName = Node.Value;
                ColsePane(PaneName);
            }

            ColsePane(_strSummary);

            InitPaneDic();
        }
    }

}
