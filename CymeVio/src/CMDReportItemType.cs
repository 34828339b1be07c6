/*
 * Assigns the integer identifiers for report commands, with zero meaning no report. Each group
 * takes a base value and numbers its other members as offsets from it: tunnel from 11, slope at
 * 21, consolidation from 31, and foundation from 40. SOLIFLUK sits at 50. A second set of _MODS
 * members follows from 51 to 60 with the same group layout. Some values inside the groups are left
 * unassigned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;
using DATAIO = System.IntPtr;
using SDEV_t=System.Collections.Generic.List<System.Double>;
using VSDEV_t=System.Collections.Generic.List <System.Collections.Generic.List<System.Double>>;
using VVSDEV_t = System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<System.Double>>>;

using MAFUIFORM = System.Windows.Forms.Form;
using MAF.UI.Forms.Controls;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms.TextBox;
using MAF.UI.Forms;
using GTS2D_adp;
using MAF.UI.Forms.Controls.PCMAN;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary> Report 관련 Id </summary>
    enum CMDReportItemType
    {
        /// <summary>
        /// Zero is the only member outside every group and stands for no report.
        /// </summary>
        CMD_IT_RPT_NON                              = 0,

        ////터널
        CMD_IT_RPT_TUNNEL_ANALYSIS                  = 11,
        /// <summary>
        /// Offsets from the group base give 12 and 13, so changing the base moves the whole group
        /// with it.
        /// </summary>
        CMD_IT_RPT_TUNNEL_LINING                    = CMD_IT_RPT_TUNNEL_ANALYSIS + 1,
        CMD_IT_RPT_TUNNEL_SETTLE                    = CMD_IT_RPT_TUNNEL_ANALYSIS + 2,

        ////사면
        CMD_IT_RPT_SLOPE_ANALYSIS                   = 21,
        
        ////과소압밀문제
        CMD_IT_RPT_CONSOL_PREANAL                   = 31,
        /// <summary>
        /// Offsets 2, 4 and 5 give 33, 35 and 36, so no member holds 32 or 34.
        /// </summary>
        CMD_IT_RPT_CONSOL_PRELOAD                   = CMD_IT_RPT_CONSOL_PREANAL + 2,
        CMD_IT_RPT_CONSOL_DRAIN                     = CMD_IT_RPT_CONSOL_PREANAL + 4,
        CMD_IT_RPT_CONSOL_REPORT                    = CMD_IT_RPT_CONSOL_PREANAL + 5,
        
        ////기초
        CMD_IT_RPT_FOUND_DESIGN                     = 40,
        CMD_IT_RPT_FOUND_ANALYSIS                   = CMD_IT_RPT_FOUND_DESIGN + 1,
        CMD_IT_RPT_FOUND_SUMMARY                    = CMD_IT_RPT_FOUND_DESIGN + 2,
        CMD_IT_RPT_FOUND_FDNI                       = CMD_IT_RPT_FOUND_DESIGN + 3,
        /// <summary>
        /// Offset 5 gives 45, so no member holds 44.
        /// </summary>
        CMD_IT_RPT_FOUND_ACAS                       = CMD_IT_RPT_FOUND_DESIGN + 5,
      
        ////유동토
        CMD_IT_RPT_SOLIFLUK                         = 50,
        

        ////터널
        CMD_IT_RPT_TUNNEL_ANALYSIS_MODS             = 51,
        /// <summary>
        /// The _MODS set starts right after SOLIFLUK at 50. If a first-set base moved up into this
        /// range, two names would share one value.
        /// </summary>
        CMD_IT_RPT_TUNNEL_LINING_MODS               = CMD_IT_RPT_TUNNEL_ANALYSIS_MODS + 1,
        CMD_IT_RPT_TUNNEL_SETTLE_MODS               = CMD_IT_RPT_TUNNEL_ANALYSIS_MODS + 2,

        ////사면
        CMD_IT_RPT_SLOPE_ANALYSIS_MODS              = 54,

        ////과소압밀문제
        CMD_IT_RPT_CONSOL_PREANAL_MODS              = 55,
        /// <summary>
        /// These give 56 to 58 and follow SLOPE_ANALYSIS_MODS at 54 without a gap;
        /// FOUND_ANALYSIS_MODS then skips 59 and takes 60.
        /// </summary>
        CMD_IT_RPT_CONSOL_PRELOAD_MODS              = CMD_IT_RPT_CONSOL_PREANAL_MODS + 1,
        CMD_IT_RPT_CONSOL_DRAIN_MODS                = CMD_IT_RPT_CONSOL_PREANAL_MODS + 2,
        CMD_IT_RPT_CONSOL_REPORT_MODS               = CMD_IT_RPT_CONSOL_PREANAL_MODS + 3,

        ////기초
        CMD_IT_RPT_FOUND_ANALYSIS_MODS              = 60,
    }
}
