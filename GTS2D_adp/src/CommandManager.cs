/*
 * Decides, through fixed allow-lists, whether an upper-case command name may run in a given
 * analysis module, in model-building (Pre) or result-review (Post) mode. It adds separate filters
 * for the academic licences, for MODS commands, for the no-database state and for an open
 * view-properties dialog. Every check is a static method that switches on the name and returns a
 * bool, and no check calls another, so callers combine them. The only shared state is the
 * view-properties flag, written through CreatedViewPropDlg and read by
 * IsNotExecuteCommandWithViewProp. The last four methods act on the document from
 * DBAdapter.GetDocPoint: two toggle node or element labels across all meshes, and two flip the
 * global axis and the background, reading display state before writing it back.
 */
using System;
using System.Drawing;

using MLib;
using gdbAdapter;
using GTS2D_adp;

namespace GTS2D_adp
{
    /// <summary>
    /// Static helper that decides, per analysis module and per mode (model building "Pre" versus
    /// result review "Post"), whether a command name may run. It also holds the label, global axis
    /// and background toggles. Command names are compared case-sensitively and must be upper case
    /// to match.
    /// </summary>
    public class CommandManager
    {
        /// <summary>
        /// Set while the view-properties dialog exists. IsNotExecuteCommandWithViewProp reads it to
        /// block commands that would change the same display settings.
        /// </summary>
        static private bool _CreatedViewPropDlg = false;
        /// <summary>
        /// The flag is process-wide and not tied to any document or form. Whoever sets it to true
        /// must set it back to false when the dialog goes away, or DISPLAYSETTING, BACKGROUNDMODE
        /// and GCS stay blocked at every later check.
        /// </summary>
        public static bool CreatedViewPropDlg
        {
            // Stores the value with no event and no validation. The change shows up at the next
            // call of IsNotExecuteCommandWithViewProp.
            set { _CreatedViewPropDlg = value; }
            get { return _CreatedViewPropDlg; }
        }

        /// <summary>
        /// Allow-list for the tunnel module in model-building mode. A name not listed, including
        /// null or an empty string, returns false. Adding a command to the menus without adding it
        /// here leaves it disallowed in this module.
        /// </summary>
        public static bool IsPreTunnelCommand(string strCommand)
        {
			// A C# string switch compares ordinally and case-sensitively, so "line" or "LINE "
			// falls to default and returns false. A null name also reaches default, because null
			// matches no case label.
			switch (strCommand)
            {
			// File, project and import/export entries. IMPORTRPNFILE, which the slope list allows,
			// is missing here, so it returns false for this module.
			case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
			case "IMPORTCADFILE":
            case "IMPORTFPNFILE":
            case "EXPORTFPNFILE":
            case "IMPORTNEUTRALTEXT":
			case "IMPORTDB":
            case "IMPORTGNP":
            case "EXPORTCADFILE":
            case "EXPORTNEUTRALTEXT":
			case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
			case "CLOSEPROJECT":
            case "EXITSOILWORKS":
            case "UNDO":
            case "REDO":
			// The drawing and editing commands LINE through REVERSELINE appear as the same run of
			// names in every Pre list except the foundation one. A new drawing command must get a
			// case line in each of those lists to be allowed in all of those modules.
			case "LINE":
			case "ARC":
            case "CIRCLE":
            case "SURFACE":
            case "RECTANGLE":
            case "POINT":
			case "COPY":
            case "MOVE":
			case "SCALE":
			case "ROTATE":
            case "MIRROR":
			case "DELETE":
			case "INTERSECT":
			case "EXTEND":
			case "ARRAY":
			case "TRIM":
            case "OFFSET":
            case "CHAMFER":
            case "FILLET":
            case "REMOVEFREECURVE":
            case "SMARTSURFACE":
			case "DIMENSION":
			case "DISTANCE":
			case "ANGLE":
            case "LEADER":
            case "MTEXT":
			case "LAYER":
            case "REVERSELINE":
            case "QUERY":
			// Material and structural property definitions. STRUCTURALSTIFFNESS is allowed here
			// but not in the FLIP or LIQCA Pre lists.
			case "GROUNDMATERIAL":
			case "STRUCTURALPROPERTY":
			case "STRUCTURALSTIFFNESS":
            // Mesh generation and seeding. The order of labels inside a stacked case group has no
            // effect, because every listed name reaches the same single return.
            case "MESHSET":
            case "SMARTMESH":
            case "PATTERNMESH":
			case "AUTOMESH":
			case "EDGESEED":
			case "RENAME":
			case "EDGESEEDTABLE":
            case "MATCHSEED":
			case "MAPMESH":
			case "GRIDMESH":
			case "PROTRUDEMESH":
            // Node and element creation and renumbering. PILEELEMENT is allowed for this module,
            // while the dynamic Pre list leaves it out.
            case "CREATENODE":
            case "MERGENODE":
			case "MODIFYNODE":
			case "NODERENUMBERING":
            case "CREATEELEMENT":
            case "INTERFACEELEMENT":
            case "PILEELEMENT":
			case "LINKELEMENT":
            case "SPRINGELEMENT":
            case "ELEMENTRENUMBERING":
			case "CHANGENODELOCALAXIS":
            case "SURFACESPRING":
			// Load definitions and construction-stage commands. LINELOAD and STATICSEISMICLOAD,
			// which the slope list allows, are absent here and return false for the tunnel module.
			case "LOADSET":
			case "NODALLOAD":
			case "SELFWEIGHT":
			case "PRESSURELOAD":
            case "INITIALSTRESS":
			case "PRESTRESSLOAD":
            case "PRESCRIBEDDISPLACEMENT":
			case "NODALTEMPERATURE":
			case "ELEMENTTEMPERATURE":
			case "TEMPERATUREGRADIENT":
            case "COMBINEDLOADSET":
            case "DEFINESTAGE":
            case "STAGEMODEL":
            case "SIMULATIONSTAGE":
            case "BEAMLOAD":
            case "RESULTFROMOTHERCASE":
			// Supports, water level and attribute changes, followed by FUNCTION, the analysis-case
			// editors and the run commands.
			case "AUTOSUPPORT":
			case "SUPPORT":
            case "WATERLEVEL":
            case "CHANGEATTRIBUTE":
			case "FUNCTION":
			case "ANALYSISCASE":
            case "ANALYSISCASEDETAIL":
			case "RUNANALYSISREPORT":
            case "RUNANALYSIS":
			// K0ANALYSIS is allowed by this list alone among all the lists in the class.
			case "K0ANALYSIS":
			// Input tables for nodes, elements, loads, supports and attribute changes. Result
			// tables such as DISPLACEMENTTABLE are not here; they appear only in the Post lists.
			case "NODETABLE":
			case "ELEMENTTABLE":
			case "NODALLOADTABLE":
			case "PRESSURELOADTABLE":
			case "BEAMLOADTABLE":
			case "PRESCRIBEDDISPLACEMENTTABLE":
			case "PRESTRESSTABLE":
			case "INITIALSTRESSTABLE":
			case "NODALTEMPERATURETABLE":
			case "ELEMENTTEMPERATURETABLE":
			case "TEMPERATUREGRADIENTTABLE":
			case "SUPPORTSTABLE":
			case "CHANGEATTRIBUTETABLE":
            // DESIGNOPTION, TUNNELMEMBER and ADJACENTSTRUCTUREMEMBER pass here, but
            // IsNotUsedFreeAcademicCommand returns true for all three when given the TUNNEL module
            // type. Under the free academic licence the two checks therefore disagree for these
            // names.
            case "DESIGNOPTION":
            case "DESIGNGROUP":
            case "TUNNELMEMBER":
            case "ADJACENTSTRUCTUREMEMBER":
			// Node and element label toggles and the global axis. GCS, BACKGROUNDMODE and
			// DISPLAYSETTING (below) are the three names IsNotExecuteCommandWithViewProp blocks
			// while the view-properties dialog exists, even though this list allows them.
			case "NODEDISPLAY":
			case "NODEID":
			case "ELEMENTID":
			case "ELEMENTLOCAL":
			case "GCS":
			case "BACKGROUNDMODE":
			case "NODELOCAL":
			// Application-level entries: help, registration, preferences, unit system, the tree
			// and message panels, the start page and language.
			case "HELP":
			case "OPENGCA":
			case "REGISTER":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "DISPLAYSETTING":
			case "REGEN":
			case "ABOUTSOILWORKS":
			case "WORKSTREE":
			case "POSTTREE":
			case "DESIGNTREE":
			case "MESSAGEBAR":
			case "REDRAW":
			case "INITIALVIEW":
			case "STARTPAGE":
			case "TECHNICALREVIEW":
			case "LANGUAGE":
			case "BOUNDARYSET":
			case "SHEARSTIFFNESSFUNCTION":
			case "TIPSPRINGSTIFFNESSFUNCTION":
			case "CHANGELOCALAXIS":
			// RUN, PREMODE and POSTMODE are in this Pre list, so the mode switch stays available
			// while the model is being built.
			case "RUN":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
			case "TECHNICALSUPPORT":
			case "COMMUNICATION":
			// View zoom, the view-properties dialog, element detail, analysis options and beam end
			// release.
			case "ZOOM": 
            case "VIEWPROPERTIES":
			case "SEEELEMENTDETAIL":
            case "ANALYSISOPTION":
            case "BEAMENDRELEASE":
            case "BEAMENDRELEASETABLE":
            case "FREENODEDELETE":
            // Image and clipboard export of the current view.
            case "SAVEIMAGEFILE":
            case "SAVECLIPBOARDALL":
            case "SAVECLIPBOARDWINDOW":
            case "NODECONNECTION":
            case "VIEWSHRINK":
            // EXPORTALID and IMPORTALID appear only in the two tunnel lists, Pre and Post.
            case "EXPORTALID":
            case "IMPORTALID":
            // PARTIALFACTOR is allowed only by this list and the slope Pre list.
            case "PARTIALFACTOR":
                // Every stacked label above shares this one return. C# rejects a repeated case
                // label at compile time, so a name cannot be listed twice within one switch.
                return true;
            default:
                // Reached for any name not listed, including null, an empty string, lower-case
                // names and names with stray spaces.
                return false;
            }
        }
        /// <summary>
        /// Allow-list for the slope module in model-building mode. It adds slip-surface, seismic
        /// and limit-equilibrium function commands to the common set. A name not listed returns
        /// false.
        /// </summary>
        public static bool IsPreSlopeCommand(string strCommand)
        {
			// Uses the same exact-name matching as the tunnel list; null and unknown names go to
			// default.
			switch (strCommand)
            {
            case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
			case "IMPORTCADFILE":
            case "IMPORTFPNFILE":
            case "EXPORTFPNFILE":
			// IMPORTRPNFILE appears in this list only.
			case "IMPORTRPNFILE":
            case "IMPORTNEUTRALTEXT":
			case "IMPORTDB":
            case "IMPORTGNP":
            case "EXPORTCADFILE":
            case "EXPORTNEUTRALTEXT":
			case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
			case "CLOSEPROJECT":
            case "EXITSOILWORKS":
            case "UNDO":
            case "REDO":
			case "LINE":
			case "ARC":
            case "CIRCLE":
            case "SURFACE":
            case "RECTANGLE":
            case "POINT":
			case "COPY":
            case "MOVE":
			case "SCALE":
			case "ROTATE":
            case "MIRROR":
			case "DELETE":
			case "INTERSECT":
			case "EXTEND":
			case "ARRAY":
			case "TRIM":
            case "OFFSET":
            case "CHAMFER":
            case "FILLET":
            case "REMOVEFREECURVE":
            case "SMARTSURFACE":
			case "DIMENSION":
			case "DISTANCE":
			case "ANGLE":
            case "LEADER":
            case "MTEXT":
			case "LAYER":
            case "REVERSELINE":
            case "QUERY":
			case "GROUNDMATERIAL":
			case "STRUCTURALPROPERTY":
			case "STRUCTURALSTIFFNESS":
            case "MESHSET":
            case "SMARTMESH":
			case "AUTOMESH":
			case "EDGESEED":
			case "RENAME":
			case "EDGESEEDTABLE":
            case "MATCHSEED":
			case "MAPMESH":
			case "GRIDMESH":
			case "PROTRUDEMESH":
            case "PATTERNMESH":
            case "CREATENODE":
            case "MERGENODE":
			case "MODIFYNODE":
			case "NODERENUMBERING":
            case "CREATEELEMENT":
            case "INTERFACEELEMENT":
            case "PILEELEMENT":
			case "LINKELEMENT":
            case "SPRINGELEMENT":
            case "ELEMENTRENUMBERING":
			case "CHANGENODELOCALAXIS":
            case "SURFACESPRING":
			case "LOADSET":
			case "NODALLOAD":
			case "SELFWEIGHT":
			case "PRESSURELOAD":
            case "INITIALSTRESS":
			case "PRESTRESSLOAD":
            // LINELOAD is allowed here and in the consolidation Pre list, but not for the tunnel
            // module.
            case "LINELOAD":
            case "PRESCRIBEDDISPLACEMENT":
			case "NODALTEMPERATURE":
			case "ELEMENTTEMPERATURE":
			case "TEMPERATUREGRADIENT":
            // STATICSEISMICLOAD is accepted by this list alone.
            case "STATICSEISMICLOAD":
            case "COMBINEDLOADSET":
            case "DEFINESTAGE":
            case "STAGEMODEL":
            case "SIMULATIONSTAGE":
            case "BEAMLOAD":
            case "RESULTFROMOTHERCASE":
			case "AUTOSUPPORT":
			case "SUPPORT":
            // The slip-surface definitions AUTOSEARCHSURFACE through TENSIONCRACK appear in no
            // other list in the class.
            case "AUTOSEARCHSURFACE":
            case "CIRCULARSURFACE":
            case "POLYGONALSURFACE":
            case "COMPOSITEBLOCK":
            case "TENSIONCRACK":
            case "WATERLEVEL":
            case "CHANGEATTRIBUTE":
			case "FUNCTION":
			case "ANALYSISCASE":
            case "ANALYSISCASEDETAIL":
			// RUNANALYSISREPORT and RUNANALYSIS are the run commands here. RUNREPORT and
			// RUNREPORTMODS are not in this Pre list, though the slope Post list has both.
			case "RUNANALYSISREPORT":
            case "RUNANALYSIS":
			case "NODETABLE":
			case "ELEMENTTABLE":
			case "NODALLOADTABLE":
			case "PRESSURELOADTABLE":
			case "BEAMLOADTABLE":
			case "PRESCRIBEDDISPLACEMENTTABLE":
			case "PRESTRESSTABLE":
			case "INITIALSTRESSTABLE":
			case "NODALTEMPERATURETABLE":
			case "ELEMENTTEMPERATURETABLE":
			case "TEMPERATUREGRADIENTTABLE":
			case "SUPPORTSTABLE":
			case "CHANGEATTRIBUTETABLE":
            case "DESIGNOPTION":
			case "NODEDISPLAY":
			case "NODEID":
			case "ELEMENTID":
			case "ELEMENTLOCAL":
			case "GCS":
			case "BACKGROUNDMODE":
			case "NODELOCAL":
			case "HELP":
			case "OPENGCA":
			case "REGISTER":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "DISPLAYSETTING":
			case "REGEN":
			case "ABOUTSOILWORKS":
			case "WORKSTREE":
			case "POSTTREE":
			case "DESIGNTREE":
			case "MESSAGEBAR":
			case "REDRAW":
			case "INITIALVIEW":
			case "STARTPAGE":
			case "TECHNICALREVIEW":
			case "LANGUAGE":
			case "BOUNDARYSET":
			// ANISOTROPYFUNCTION and NONLINEARFUNCTION are added to the function editors shared
			// with the other modules.
			case "ANISOTROPYFUNCTION":
			case "NONLINEARFUNCTION":
			case "SHEARSTIFFNESSFUNCTION":
			case "TIPSPRINGSTIFFNESSFUNCTION":
			case "CHANGELOCALAXIS":
			case "RUN":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
			case "TECHNICALSUPPORT":
			case "COMMUNICATION":
			case "ZOOM": 
            case "VIEWPROPERTIES":
            // LIMITCIRCULARSURFACE is listed here only.
            case "LIMITCIRCULARSURFACE":
			case "SEEELEMENTDETAIL":
            case "ANALYSISOPTION":
            case "BEAMENDRELEASE":
            case "BEAMENDRELEASETABLE":
            case "FREENODEDELETE":
			// IMPORTTALREN is the one name IsNotUsedPaidAcademicCommand withholds. No other
			// allow-list contains it, so no module but slope allows it.
			case "IMPORTTALREN":
            // USERDEFINEDLEMFUNCTION and MAXEMBANK are listed here only.
            case "USERDEFINEDLEMFUNCTION":
            case "MAXEMBANK":
            case "SAVEIMAGEFILE":
            case "SAVECLIPBOARDALL":
            case "SAVECLIPBOARDWINDOW":
            case "NODECONNECTION":
            // IsMODSCommand also counts EARTHQUAKEJAPANFUNCTION and SEISMICJAPANLOAD as MODS
            // commands unless the nation code is _JP. This list itself does not read the nation
            // code.
            case "EARTHQUAKEJAPANFUNCTION":
            // HOEKBROWNFUNCTION and SHANSEPFUNCTION appear in this list only.
            case "HOEKBROWNFUNCTION":
            case "SHANSEPFUNCTION":
            case "SEISMICJAPANLOAD":
            case "VIEWSHRINK":
            case "PARTIALFACTOR":
                return true;
            default:
                return false;
            }
        }
        /// <summary>
        /// Allow-list for the consolidation module in model-building mode. It adds drain,
        /// strength-zone, preloading and consolidation report commands. A name not listed returns
        /// false.
        /// </summary>
        public static bool IsPreConsolidationCommand(string strCommand)
        {
			// Uses the same exact-name matching as the other allow-lists, so null and unknown
			// names return false.
			switch (strCommand)
            {
            case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
			case "IMPORTCADFILE":
            case "IMPORTFPNFILE":
            case "EXPORTFPNFILE":
            case "IMPORTNEUTRALTEXT":
			case "IMPORTDB":
            case "IMPORTGNP":
            case "EXPORTCADFILE":
            case "EXPORTNEUTRALTEXT":
			case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
			case "CLOSEPROJECT":
            case "EXITSOILWORKS":
            case "UNDO":
            case "REDO":
			case "LINE":
			case "ARC":
            case "CIRCLE":
            case "SURFACE":
            case "RECTANGLE":
            case "POINT":
			case "COPY":
            case "MOVE":
			case "SCALE":
			case "ROTATE":
            case "MIRROR":
			case "DELETE":
			case "INTERSECT":
			case "EXTEND":
			case "ARRAY":
			case "TRIM":
            case "OFFSET":
            case "CHAMFER":
            case "FILLET":
            case "REMOVEFREECURVE":
            case "SMARTSURFACE":
			case "DIMENSION":
			case "DISTANCE":
			case "ANGLE":
            case "LEADER":
            case "MTEXT":
			case "LAYER":
            case "REVERSELINE":
            case "QUERY":
			case "GROUNDMATERIAL":
			case "STRUCTURALPROPERTY":
			case "STRUCTURALSTIFFNESS":
            // DRAINPROPERTY is added beside the material and property commands; no other list has
            // it.
            case "DRAINPROPERTY":
            case "MESHSET":
            case "SMARTMESH":
			case "AUTOMESH":
			case "EDGESEED":
			case "RENAME":
			case "EDGESEEDTABLE":
            case "MATCHSEED":
			case "MAPMESH":
			case "GRIDMESH":
			case "PROTRUDEMESH":
            case "PATTERNMESH":
            case "CREATENODE":
            case "MERGENODE":
			case "MODIFYNODE":
			case "NODERENUMBERING":
            case "CREATEELEMENT":
            case "INTERFACEELEMENT":
            case "PILEELEMENT":
			case "LINKELEMENT":
            case "SPRINGELEMENT":
            case "ELEMENTRENUMBERING":
			case "CHANGENODELOCALAXIS":
            case "SURFACESPRING":
			case "LOADSET":
			case "NODALLOAD":
			case "SELFWEIGHT":
			case "PRESSURELOAD":
            case "INITIALSTRESS":
			case "PRESTRESSLOAD":
            // LINELOAD is allowed here, as in the slope list.
            case "LINELOAD":
            case "PRESCRIBEDDISPLACEMENT":
			case "NODALTEMPERATURE":
			case "ELEMENTTEMPERATURE":
			case "TEMPERATUREGRADIENT":
            case "COMBINEDLOADSET":
            case "DEFINESTAGE":
            case "STAGEMODEL":
            case "SIMULATIONSTAGE":
            case "BEAMLOAD":
            case "RESULTFROMOTHERCASE":
			case "AUTOSUPPORT":
			case "SUPPORT":
            case "WATERLEVEL":
            case "CHANGEATTRIBUTE":
            // Draining conditions, strength zones, calculation positions and 1D drain property
            // changes. DRAININGCONDITION is shared with the LIQCA Pre list; the other three appear
            // here only.
            case "DRAININGCONDITION":
            case "DEFINESTRENGTHZONE":
            case "DEFINECALCULATIONPOSITIONS":
            case "CHANGEDRAINPROPERTY1D":
			case "FUNCTION":
			case "ANALYSISCASE":
            case "ANALYSISCASEDETAIL":
			case "RUNANALYSISREPORT":
            case "RUNANALYSIS":
            // Unlike the tunnel and slope Pre lists, this list allows RUNREPORT and RUNREPORTMODS.
            // RUNREPORTMODS is also a MODS command for IsMODSCommand.
            case "RUNREPORT":
            case "RUNREPORTMODS":
            // DEFINEDRAINCTC, PREANALYSIS, PRELOADING and CONVERTTOLEM. PREANALYSIS and
            // CONVERTTOLEM are also allowed in the consolidation Post list.
            case "DEFINEDRAINCTC":
			case "PREANALYSIS":
			case "PRELOADING":
            case "CONVERTTOLEM":
			case "NODETABLE":
			case "ELEMENTTABLE":
			case "NODALLOADTABLE":
			case "PRESSURELOADTABLE":
			case "BEAMLOADTABLE":
			case "PRESCRIBEDDISPLACEMENTTABLE":
			case "PRESTRESSTABLE":
			case "INITIALSTRESSTABLE":
			case "NODALTEMPERATURETABLE":
			case "ELEMENTTEMPERATURETABLE":
			case "TEMPERATUREGRADIENTTABLE":
			case "SUPPORTSTABLE":
            // DRAININGTABLE and CHANGEDRAINPROPERTYTABLE are the drain counterparts of the other
            // input tables.
            case "DRAININGTABLE":
			case "CHANGEATTRIBUTETABLE":
            case "CHANGEDRAINPROPERTYTABLE":
            case "DESIGNOPTION":
            // CONSOLIDATIONREPORT is allowed in both consolidation lists and in no other list.
            case "CONSOLIDATIONREPORT":
			case "NODEDISPLAY":
			case "NODEID":
			case "ELEMENTID":
			case "ELEMENTLOCAL":
			case "GCS":
			case "BACKGROUNDMODE":
			case "NODELOCAL":
			case "HELP":
			case "OPENGCA":
			case "REGISTER":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "DISPLAYSETTING":
			case "REGEN":
			case "ABOUTSOILWORKS":
			case "WORKSTREE":
			case "POSTTREE":
			case "DESIGNTREE":
			case "MESSAGEBAR":
			case "REDRAW":
			case "INITIALVIEW":
			case "STARTPAGE":
			case "TECHNICALREVIEW":
			case "LANGUAGE":
			case "BOUNDARYSET":
			// ELOGPFUNCTION, MVLOGPFUNCTION and CVLOGPFUNCTION are function editors found only in
			// this list.
			case "ELOGPFUNCTION":
			case "MVLOGPFUNCTION":
			case "CVLOGPFUNCTION":
			case "SHEARSTIFFNESSFUNCTION":
			case "TIPSPRINGSTIFFNESSFUNCTION":
			case "CHANGELOCALAXIS":
			case "RUN":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
			case "TECHNICALSUPPORT":
			case "COMMUNICATION":
			case "ZOOM": 
            case "VIEWPROPERTIES":
            // SOFTSOIL and NONCONSOLIDATIONELEMENT are in both consolidation lists.
            case "SOFTSOIL":
            case "NONCONSOLIDATIONELEMENT":
			case "SEEELEMENTDETAIL":
            case "ANALYSISOPTION":
            case "BEAMENDRELEASE":
            case "BEAMENDRELEASETABLE":
            case "SAVEIMAGEFILE":
            case "SAVECLIPBOARDALL":
            case "SAVECLIPBOARDWINDOW":
            case "NODECONNECTION":
            // REPLACE is allowed here only. FREENODEDELETE and PARTIALFACTOR, present in the
            // tunnel list, are absent from this one.
            case "REPLACE":
            case "VIEWSHRINK":
                return true;
            default:
                return false;
            }
        }
        /// <summary>
        /// Allow-list for the foundation module in model-building mode. It is much shorter than the
        /// others because it has no geometry, mesh or node/element label commands. A name not
        /// listed returns false.
        /// </summary>
        public static bool IsPreFoundationCommand(string strCommand)
        {
			// No drawing, mesh, node or element editing names appear, so every geometry command
			// returns false for this module in model-building mode.
			switch (strCommand)
            {
			case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
			// IMPORTDB is the only import here and the CAD and FPN entries are absent, though the
			// foundation Post list allows IMPORTCADFILE and EXPORTCADFILE.
			case "IMPORTDB":
			case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
			case "CLOSEPROJECT":
            case "EXITSOILWORKS":
            case "UNDO":
            case "REDO":
			case "GROUNDMATERIAL":
			case "STRUCTURALPROPERTY":
			case "WATERLEVEL":
			// FOUNDATIONINFO through STRUCTURECHECK appear only in the foundation lists.
			// BEARINGPOWERCHECK and STRUCTURECHECK are also allowed in the foundation Post list.
			case "FOUNDATIONINFO":
			case "FOUNDATIONLOAD":
			case "DEFINESOILLAYERINFO":
			case "USERDEFINEDPYCURVE":
			case "BEARINGPOWERCHECK":
			case "STRUCTURECHECK":
			case "ANALYSISCASE":
            case "ANALYSISCASEDETAIL":
			// RUNREPORT and RUNREPORTMODS are allowed next to the analysis commands.
			case "RUNANALYSISREPORT":
            case "RUNANALYSIS":
			case "RUNREPORT":
            case "RUNREPORTMODS":
            case "DESIGNOPTION":
			// BACKGROUNDMODE is the only display toggle listed. ZOOM, REDRAW, REGEN, INITIALVIEW
			// and VIEWPROPERTIES all return false here.
			case "BACKGROUNDMODE":
			case "HELP":
			case "OPENGCA":
			case "REGISTER":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "DISPLAYSETTING":
			case "ABOUTSOILWORKS":
			case "WORKSTREE":
			case "POSTTREE":
			case "DESIGNTREE":
			case "MESSAGEBAR":
			case "STARTPAGE":
			case "LANGUAGE":
			case "RUN":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
			case "TECHNICALSUPPORT":
			case "COMMUNICATION":
			// SEEELEMENTDETAIL and NODECONNECTION are allowed even though no node or element label
			// toggle is.
			case "SEEELEMENTDETAIL":
            case "NODECONNECTION":
                return true;
            default:
                return false;
            }
        }
        /// <summary>
        /// Allow-list for the seepage module in model-building mode. It has head, flux and boundary
        /// commands in place of the structural load commands. A name not listed returns false.
        /// </summary>
        public static bool IsPreSeepageCommand(string strCommand)
        {
			// Uses the same exact-name matching as the other lists; null and unknown names return
			// false.
			switch (strCommand)
            {
            case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
			case "IMPORTCADFILE":
            case "IMPORTFPNFILE":
            case "EXPORTFPNFILE":
            case "IMPORTNEUTRALTEXT":
			case "IMPORTDB":
            case "IMPORTGNP":
            case "EXPORTCADFILE":
            case "EXPORTNEUTRALTEXT":
			case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
			case "CLOSEPROJECT":
            case "EXITSOILWORKS":
            case "UNDO":
            case "REDO":
			case "LINE":
			case "ARC":
            case "CIRCLE":
            case "SURFACE":
            case "RECTANGLE":
            case "POINT":
			case "COPY":
            case "MOVE":
			case "SCALE":
			case "ROTATE":
            case "MIRROR":
			case "DELETE":
			case "INTERSECT":
			case "EXTEND":
			case "ARRAY":
			case "TRIM":
            case "OFFSET":
            case "CHAMFER":
            case "FILLET":
            case "REMOVEFREECURVE":
            case "SMARTSURFACE":
			case "DIMENSION":
			case "DISTANCE":
			case "ANGLE":
            case "LEADER":
            case "MTEXT":
			case "LAYER":
            case "REVERSELINE":
            case "QUERY":
			case "GROUNDMATERIAL":
			case "STRUCTURALPROPERTY":
			case "STRUCTURALSTIFFNESS":
            case "MESHSET":
            case "SMARTMESH":
			case "AUTOMESH":
			case "EDGESEED":
			case "RENAME":
			case "EDGESEEDTABLE":
            case "MATCHSEED":
			case "MAPMESH":
			case "GRIDMESH":
			case "PROTRUDEMESH":
            case "PATTERNMESH":
            case "CREATENODE":
            case "MERGENODE":
			case "MODIFYNODE":
			case "NODERENUMBERING":
            case "CREATEELEMENT":
            case "INTERFACEELEMENT":
            case "PILEELEMENT":
			case "LINKELEMENT":
            case "SPRINGELEMENT":
            case "ELEMENTRENUMBERING":
			case "CHANGENODELOCALAXIS":
            case "SURFACESPRING":
            // Stage commands are allowed, but LOADSET, WATERLEVEL, the supports and the structural
            // load editors are not in this list.
            case "DEFINESTAGE":
            case "STAGEMODEL":
            case "SIMULATIONSTAGE":
			// Head, flux and boundary commands, NODALHEAD through WATERBOUNDARY. NODALFLUX and
			// SURFACEFLUX are also in the FLIP Pre list.
			case "NODALHEAD":
			case "NODALFLUX":
			case "SURFACEFLUX":
			case "REVIEWBOUNDARY":
			case "WATERBOUNDARY":
            // Seepage and unsaturated-property function editors; these four names appear in this
            // list only.
            case "SEEPAGEFUNCTION":
			case "SEEPAGERATEFUNCTION":
			case "CHANGEATTRIBUTE":
            case "UNSATURATEDPROPFUNC":
            case "UNSATURATEDPROPFUNCLIST":
			case "ANALYSISCASE":
            case "ANALYSISCASEDETAIL":
			// RUNANALYSIS is the only run command, so RUNANALYSISREPORT returns false in this
			// module.
			case "RUNANALYSIS":
			case "NODETABLE":
			case "ELEMENTTABLE":
			// Tables for the head, flux and boundary inputs take the place of the load tables in
			// the structural lists.
			case "NODALHEADTABLE":
			case "NODALFLUXTABLE":
			case "SURFACEFLUXTABLE":
			case "REVIEWBOUNDARYTABLE":
			case "CHANGEATTRIBUTETABLE":
			case "NODEDISPLAY":
			case "NODEID":
			case "ELEMENTID":
			case "ELEMENTLOCAL":
			case "GCS":
			case "BACKGROUNDMODE":
			case "NODELOCAL":
			case "HELP":
			case "OPENGCA":
			case "REGISTER":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "DISPLAYSETTING":
			case "REGEN":
			case "ABOUTSOILWORKS":
			case "WORKSTREE":
			case "POSTTREE":
			// DESIGNTREE is absent here and in the seepage Post list, so it returns false for this
			// module in both modes.
			case "MESSAGEBAR":
			case "REDRAW":
			case "INITIALVIEW":
			case "STARTPAGE":
			case "TECHNICALREVIEW":
			case "LANGUAGE":
			case "BOUNDARYSET":
			case "SHEARSTIFFNESSFUNCTION":
			case "TIPSPRINGSTIFFNESSFUNCTION":
			case "CHANGELOCALAXIS":
			case "RUN":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
			case "TECHNICALSUPPORT":
			case "COMMUNICATION":
			case "ZOOM": 
            case "VIEWPROPERTIES":
			case "SEEELEMENTDETAIL":
            case "FREENODEDELETE" :
            case "SAVEIMAGEFILE":
            case "SAVECLIPBOARDALL":
            case "SAVECLIPBOARDWINDOW":
            case "NODECONNECTION":
            // INFINITEBOUNDARY and its table appear only in this list.
            case "INFINITEBOUNDARY":
            case "INFINITEBOUNDARYTABLE":
            case "VIEWSHRINK":
                return true;
            default:
                return false;
            }
        }
        /// <summary>
        /// Allow-list for the dynamic module in model-building mode. It adds response-spectrum,
        /// time-history, mass and boundary-element commands. A name not listed returns false.
        /// </summary>
        public static bool IsPreDynamicCommand(string strCommand)
        {
			// Uses the same exact-name matching as the other lists.
			switch (strCommand)
            {
			case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
			case "IMPORTCADFILE":
            case "IMPORTFPNFILE":
            case "EXPORTFPNFILE":
            case "IMPORTNEUTRALTEXT":
			case "IMPORTDB":
            case "IMPORTGNP":
            case "EXPORTCADFILE":
            case "EXPORTNEUTRALTEXT":
			case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
			case "CLOSEPROJECT":
            case "EXITSOILWORKS":
            case "UNDO":
            case "REDO":
			case "LINE":
			case "ARC":
            case "CIRCLE":
            case "SURFACE":
            case "RECTANGLE":
            case "POINT":
			case "COPY":
            case "MOVE":
			case "SCALE":
			case "ROTATE":
            case "MIRROR":
			case "DELETE":
			case "INTERSECT":
			case "EXTEND":
			case "ARRAY":
			case "TRIM":
            case "OFFSET":
            case "CHAMFER":
            case "FILLET":
            case "REMOVEFREECURVE":
            case "SMARTSURFACE":
			case "DIMENSION":
			case "DISTANCE":
			case "ANGLE":
            case "LEADER":
            case "MTEXT":
			case "LAYER":
            case "REVERSELINE":
            case "QUERY":
			case "GROUNDMATERIAL":
			case "STRUCTURALPROPERTY":
			case "STRUCTURALSTIFFNESS":
            case "MESHSET":
            case "SMARTMESH":
            case "AUTOMESH":
			case "EDGESEED":
			case "RENAME":
            // MATLMESH is listed here only. PROPERTYTABLE is shared with the FLIP list and both
            // Soli Pre lists.
            case "MATLMESH":
			case "PROPERTYTABLE":
			case "EDGESEEDTABLE":
            case "MATCHSEED":
			case "MAPMESH":
			case "GRIDMESH":
			case "PROTRUDEMESH":
            case "PATTERNMESH":
            case "CREATENODE":
            case "MERGENODE":
			case "MODIFYNODE":
			case "NODERENUMBERING":
            // The element commands here leave out PILEELEMENT, unlike the tunnel, slope,
            // consolidation and seepage lists.
            case "CREATEELEMENT":
            case "INTERFACEELEMENT":
			case "LINKELEMENT":
            case "SPRINGELEMENT":
            case "ELEMENTRENUMBERING":
			case "CHANGENODELOCALAXIS":
            case "SURFACESPRING":
			// LOADSET, supports and attribute changes are allowed, but no static load editor such
			// as NODALLOAD or SELFWEIGHT is.
			case "LOADSET":
			case "AUTOSUPPORT":
			case "SUPPORT":
			case "CHANGEATTRIBUTE":
            // Response-spectrum and time-history functions and load sets, ground acceleration and
            // dynamic nodal loads. THFUNCTION and THLOADSET are shared with the FLIP and LIQCA Pre
            // lists.
            case "RSFUNCTION":
            case "RSLOADSET":
            case "THFUNCTION":
            case "THLOADSET":
            case "GROUNDACCELERATIONLOAD":
            case "DYNAMICNODALLOAD":
			// THRESULTFUNCTION is allowed here and in the dynamic, FLIP and LIQCA Post lists.
			case "THRESULTFUNCTION":
            // NODALMASS and the strain function come before BOUNDARYELEMENT and
            // BOUNDARYELEMENT2DLN, which appear in this list only.
            case "NODALMASS":
            case "STRAINCOMPFUNCTION":
            case "BOUNDARYELEMENT":
            case "BOUNDARYELEMENT2DLN":
			case "ANALYSISCASE":
            case "ANALYSISCASEDETAIL":
			case "RUNANALYSIS":
			case "NODETABLE":
			case "ELEMENTTABLE":
            case "NODALMASSTABLE":
			case "SUPPORTSTABLE":
            case "DYNAMICNODALLOADTABLE":
			case "CHANGEATTRIBUTETABLE":
			case "NODEDISPLAY":
			case "NODEID":
			case "ELEMENTID":
			case "ELEMENTLOCAL":
			case "GCS":
			case "BACKGROUNDMODE":
			case "NODELOCAL":
			// GROUNDRESPONSEANALYSIS and LIQUANDGROUND are also in the FLIP and LIQCA lists, but
			// SEISMICDATAGENERATOR and ARTIFICIALEARTHQUAKE are not.
			case "GROUNDRESPONSEANALYSIS":
			case "LIQUANDGROUND":
			case "SEISMICDATAGENERATOR":
			case "ARTIFICIALEARTHQUAKE":
			case "HELP":
			case "OPENGCA":
			case "REGISTER":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "ZOOM": 
			case "DISPLAYSETTING":
			case "REGEN":
			case "ABOUTSOILWORKS":
			case "WORKSTREE":
			case "POSTTREE":
			case "MESSAGEBAR":
			case "REDRAW":
			case "INITIALVIEW":
			case "STARTPAGE":
			case "TECHNICALREVIEW":
			case "LANGUAGE":
			case "BOUNDARYSET":
			case "CHANGELOCALAXIS":
			case "RUN":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
			case "TECHNICALSUPPORT":
			case "COMMUNICATION":
            case "VIEWPROPERTIES":
			case "SEEELEMENTDETAIL":
            // TRANSMITTINGTABLE is listed here only.
            case "TRANSMITTINGTABLE":
            case "FREENODEDELETE":
            case "SAVEIMAGEFILE":
            case "SAVECLIPBOARDALL":
            case "SAVECLIPBOARDWINDOW":
            case "BEAMENDRELEASE":
            case "NODECONNECTION":
            case "VIEWSHRINK":
            // DYNAMICLOADDATAGENERATOR is allowed in both dynamic lists.
            case "DYNAMICLOADDATAGENERATOR":
            case "BEAMENDRELEASETABLE":
                return true;
            default:
                return false;
            }
        }
        /// <summary>
        /// Allow-list for the FLIP module in model-building mode. It uses its own analysis run
        /// command (RUNANALYSISFLIP) and its own about entry. A name not listed returns false.
        /// </summary>
        public static bool IsPreFLIPCommand(string strCommand)
        {
			// Uses the same exact-name matching as the other lists.
			switch (strCommand)
            {
			case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
			case "IMPORTCADFILE":
            case "IMPORTFPNFILE":
            case "EXPORTFPNFILE":
            // IMPORTDFILE and EXPORTDFILE are allowed here, while IMPORTNEUTRALTEXT,
            // EXPORTNEUTRALTEXT and IMPORTDB return false for this module in model-building mode.
            case "IMPORTGNP":
			case "EXPORTDFILE":
			case "EXPORTCADFILE":
			case "IMPORTDFILE":
			case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
			case "CLOSEPROJECT":
            case "EXITSOILWORKS":
            case "UNDO":
            case "REDO":
			case "LINE":
			case "ARC":
            case "CIRCLE":
            case "SURFACE":
            case "RECTANGLE":
            case "POINT":
			case "COPY":
            case "MOVE":
			case "SCALE":
			case "ROTATE":
            case "MIRROR":
			case "DELETE":
			case "INTERSECT":
			case "EXTEND":
			case "ARRAY":
			case "TRIM":
            case "OFFSET":
            case "CHAMFER":
            case "FILLET":
            case "REMOVEFREECURVE":
            case "SMARTSURFACE":
			case "DIMENSION":
			case "DISTANCE":
			case "ANGLE":
            case "LEADER":
            case "MTEXT":
			case "LAYER":
            case "REVERSELINE":
            case "QUERY":
			case "GROUNDMATERIAL":
			case "STRUCTURALPROPERTY":
            // The mesh group has no SMARTMESH, and RENAME is absent from the whole list.
            case "MESHSET":
            case "AUTOMESH":
			case "EDGESEED":
			case "EDGESEEDTABLE":
            case "MATCHSEED":
			case "MAPMESH":
			case "GRIDMESH":
			case "PROTRUDEMESH":
            case "PATTERNMESH":
            case "CREATENODE":
            case "MERGENODE":
			case "MODIFYNODE":
            case "NODERENUMBERING":
			case "FREENODEDELETE":
            case "CREATEELEMENT":
            case "ELEMENTRENUMBERING":
			case "CHANGENODELOCALAXIS":
            // JOINTELEMENT, SPRINGDAMPERELEMENT, PILEGROUNDSPRING, VISCOUSBOUNDARYELEMENT, MPC and
            // NODALMASSELEMENT are listed. The interface, pile, link and spring element commands
            // and SURFACESPRING return false here.
            case "JOINTELEMENT":
            case "SPRINGDAMPERELEMENT":
            case "PILEGROUNDSPRING":
			case "VISCOUSBOUNDARYELEMENT":
			case "MPC":
			case "NODALMASSELEMENT":
            case "WATERLEVEL":
            case "AUTOSUPPORT":
			case "SUPPORT":
            case "CHANGEATTRIBUTE":
            // The load editors for this module include ground acceleration beside the static
            // loads.
            case "GROUNDACCELERATIONLOAD":
            case "SELFWEIGHT":
            case "NODALLOAD":
            case "PRESSURELOAD":
            case "BEAMLOAD":
            case "PRESCRIBEDDISPLACEMENT":
            case "SEISMICFUNCTION":
			case "STRAINCOMPFUNCTION":
            // OUTPUTNODESET and OUTPUTELEMENTSET are allowed together with NODEOUTSET and
            // ELEMENTOUTSET further down. The LIQCA list has the same four.
            case "OUTPUTNODESET":
            case "OUTPUTELEMENTSET":
            case "SIMULATIONSTAGE":
			case "ANALYSISCASE":
			// The run command here is RUNANALYSISFLIP, and plain RUNANALYSIS returns false. The
			// FLIP Post list allows RUNANALYSIS and not RUNANALYSISFLIP.
			case "RUNANALYSISFLIP":
			case "NODETABLE":
			case "ELEMENTTABLE":
			// FELEMENTTABLE and FPRESSURELOADTABLE appear in this list only.
			case "FELEMENTTABLE":
			case "SUPPORTSTABLE":
			case "CHANGEATTRIBUTETABLE":
            case "NODALLOADTABLE":
            case "FPRESSURELOADTABLE":
            case "BEAMLOADTABLE":
			case "PRESCRIBEDDISPLACEMENTTABLE":
			case "NODEDISPLAY":
			case "NODEID":
			case "ELEMENTID":
			case "ELEMENTLOCAL":
			case "GCS":
			case "BACKGROUNDMODE":
			case "NODELOCAL":
			case "GROUNDRESPONSEANALYSIS":
			case "LIQUANDGROUND":
			case "HELP":
			case "OPENGCA":
			case "REGISTER":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "ZOOM": 
			case "DISPLAYSETTING":
			case "REGEN":
			case "ABOUTSOILWORKS":
			case "WORKSTREE":
			case "POSTTREE":
			case "MESSAGEBAR":
			case "REDRAW":
			case "INITIALVIEW":
			case "STARTPAGE":
			case "TECHNICALREVIEW":
			case "LANGUAGE":
			case "BOUNDARYSET":
			case "CHANGELOCALAXIS":
			case "RUN":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
			case "TECHNICALSUPPORT":
			case "COMMUNICATION":
            case "VIEWPROPERTIES":
            case "NODEOUTSET":
            case "ELEMENTOUTSET":
            case "LOADSET":
            case "THFUNCTION":
            case "THLOADSET":
            case "DEFINESTAGE":
            case "ANALYSISCASEDETAIL":
            // Axial, shear and rotation spring function editors, shared with the LIQCA Pre list.
            case "AXIALSPRINGFUNCTION":
            case "SHEARSPRINGFUNCTION":
            case "ROTATIONSPRINGFUNCTION":
            // The module's own about entry sits beside the shared one, and both are allowed.
            case "ABOUTSOILWORKSFLIP":
            case "SEEELEMENTDETAIL":
            case "PROPERTYTABLE":
            case "SAVEIMAGEFILE":
            case "SAVECLIPBOARDALL":
            case "SAVECLIPBOARDWINDOW":
            // Flux commands and their tables, also used by the seepage Pre list.
            case "NODALFLUX":
            case "SURFACEFLUX":
            case "NODALFLUXTABLE":
            case "SURFACEFLUXTABLE":
            case "NODECONNECTION":
            case "VIEWSHRINK":
                return true;
            default:
                return false;
            }
        }
        /// <summary>
        /// Allow-list for the LIQCA module in model-building mode. It uses RUNANALYSISLIQCA and its
        /// own about entry. A name not listed returns false.
        /// </summary>
        public static bool IsPreLIQCACommand(string strCommand)
        {
			// Uses the same exact-name matching as the other lists.
			switch (strCommand)
            {
            case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
            case "IMPORTCADFILE":
            case "IMPORTFPNFILE":
            case "EXPORTFPNFILE":
            // IMPORTDATFILE, IMPORTSWXFILE and EXPORTDATFILE appear only here. IMPORTGNP,
            // IMPORTDFILE and IMPORTDB are not allowed for this module in model-building mode,
            // though EXPORTDFILE is.
            case "IMPORTDATFILE":
            case "IMPORTSWXFILE":
            case "EXPORTDFILE":
            case "EXPORTCADFILE":
            case "EXPORTDATFILE":
			case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
            case "CLOSEPROJECT":
            case "EXITSOILWORKS":
            case "UNDO":
            case "REDO":
			case "LINE":
			case "ARC":
            case "CIRCLE":
            case "SURFACE":
            case "RECTANGLE":
            case "POINT":
			case "COPY":
            case "MOVE":
			case "SCALE":
			case "ROTATE":
            case "MIRROR":
			case "DELETE":
			case "INTERSECT":
			case "EXTEND":
			case "ARRAY":
			case "TRIM":
            case "OFFSET":
            case "CHAMFER":
            case "FILLET":
            case "REMOVEFREECURVE":
            case "SMARTSURFACE":
			case "DIMENSION":
			case "DISTANCE":
			case "ANGLE":
            case "LEADER":
            case "MTEXT":
			case "LAYER":
            case "REVERSELINE":
            case "QUERY":
			case "GROUNDMATERIAL":
            // GMATTEST is listed here only.
            case "GMATTEST":
			case "STRUCTURALPROPERTY":
            case "MESHSET":
            case "AUTOMESH":
			case "EDGESEED":
			case "EDGESEEDTABLE":
            case "MATCHSEED":
			case "MAPMESH":
			case "GRIDMESH":
			case "PROTRUDEMESH":
            case "PATTERNMESH":
            case "CREATENODE":
            case "MERGENODE":
			case "MODIFYNODE":
            case "NODERENUMBERING":
			case "FREENODEDELETE":
            case "CREATEELEMENT":
            case "ELEMENTRENUMBERING":
			case "CHANGENODELOCALAXIS":
            // The element commands are JOINTELEMENT, MPC, NODALMASSELEMENT, BEAMENDRELEASE and
            // VISCOUSBOUNDARYELEMENT. SPRINGDAMPERELEMENT and PILEGROUNDSPRING from the FLIP list
            // are absent.
            case "JOINTELEMENT":
			case "MPC":
			case "NODALMASSELEMENT":
            case "BEAMENDRELEASE":
            case "VISCOUSBOUNDARYELEMENT":
            case "WATERLEVEL":
            case "AUTOSUPPORT":
			case "SUPPORT":
            case "CHANGEATTRIBUTE":
            // DRAININGCONDITION is shared with the consolidation Pre list. No NODALLOAD,
            // PRESSURELOAD or BEAMLOAD editor appears in this list, although NODALLOADTABLE does.
            case "DRAININGCONDITION":
            case "GROUNDACCELERATIONLOAD":
            case "SELFWEIGHT":
            case "PRESCRIBEDDISPLACEMENT":
            case "SEISMICFUNCTION":
			case "STRAINCOMPFUNCTION":
            case "OUTPUTNODESET":
            case "OUTPUTELEMENTSET":
			case "ANALYSISCASE":
			// RUNANALYSISLIQCA is the run command, and plain RUNANALYSIS returns false here.
			case "RUNANALYSISLIQCA":
			case "NODETABLE":
			case "ELEMENTTABLE":
			// LELEMENTTABLE, VBOUNDTABLE and LDRAININGTABLE appear only in this list.
			case "LELEMENTTABLE":
			case "SUPPORTSTABLE":
			case "CHANGEATTRIBUTETABLE":
            case "NODALLOADTABLE":
            case "NODALMASSTABLE":
            case "BEAMENDRELEASETABLE":
            case "VBOUNDTABLE":
            case "LDRAININGTABLE":
			case "NODEDISPLAY":
			case "NODEID":
			case "ELEMENTID":
			case "ELEMENTLOCAL":
			case "GCS":
			case "BACKGROUNDMODE":
			case "NODELOCAL":
			case "GROUNDRESPONSEANALYSIS":
			case "LIQUANDGROUND":
			case "HELP":
			case "OPENGCA":
			case "REGISTER":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "ZOOM": 
			case "DISPLAYSETTING":
			case "REGEN":
			case "ABOUTSOILWORKS":
			case "WORKSTREE":
			case "POSTTREE":
			case "MESSAGEBAR":
			case "REDRAW":
			case "INITIALVIEW":
			case "STARTPAGE":
			case "TECHNICALREVIEW":
			case "LANGUAGE":
			case "BOUNDARYSET":
			case "CHANGELOCALAXIS":
			case "RUN":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
			case "TECHNICALSUPPORT":
			case "COMMUNICATION":
            case "VIEWPROPERTIES":
            case "NODEOUTSET":
            case "ELEMENTOUTSET":
            case "LOADSET":
            case "THFUNCTION":
            case "THLOADSET":
            case "DEFINESTAGE":
            case "ANALYSISCASEDETAIL":
            case "AXIALSPRINGFUNCTION":
            case "SHEARSPRINGFUNCTION":
            case "ROTATIONSPRINGFUNCTION":
			case "ABOUTSOILWORKSLIQCA":
			case "SEEELEMENTDETAIL":
            // INITSTRESSTABLE is spelled differently from INITIALSTRESSTABLE in the structural
            // lists, and each list matches only its own spelling.
            case "INITSTRESSTABLE":
            case "INITIALSTRESS":
            // REPEATBOUNDARY, EDITREPEATBOUNDARY and UNSATURATEDPROPERTY are listed here only.
            case "REPEATBOUNDARY":
            case "EDITREPEATBOUNDARY":
            case "SAVEIMAGEFILE":
            case "SAVECLIPBOARDALL":
            case "SAVECLIPBOARDWINDOW":
            case "NODECONNECTION":
            case "VIEWSHRINK":
            case "UNSATURATEDPROPERTY":
                return true;
            default:
                return false;
            }
        }
        /// <summary>
        /// Allow-list for the SoliDgn module in model-building mode. It allows file, geometry and
        /// its own analysis commands, but no node or element display toggles. A name not listed
        /// returns false.
        /// </summary>
        public static bool IsPreSoliDgnCommand(string strCommand)
        {
			// Uses the same exact-name matching as the other lists.
			switch (strCommand)
            {
            case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
            case "IMPORTCADFILE":
            case "IMPORTFPNFILE":
            case "EXPORTFPNFILE":
            case "IMPORTGNP":
			case "EXPORTDFILE":
			case "EXPORTCADFILE":
			case "IMPORTDFILE":
			case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
			case "CLOSEPROJECT":
            case "EXITSOILWORKS":
			// PREFERENCE, UNITSYSTEM and DISPLAYSETTING come early. HELP, RUN, PREMODE and
			// POSTMODE appear nowhere in this list, so they return false.
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "DISPLAYSETTING":
            case "UNDO":
            case "REDO":
			case "LINE":
			case "ARC":
            case "CIRCLE":
            case "SURFACE":
            case "RECTANGLE":
            case "POINT":
			case "COPY":
            case "MOVE":
			case "SCALE":
			case "ROTATE":
            case "MIRROR":
			case "DELETE":
			case "INTERSECT":
			case "EXTEND":
			case "ARRAY":
			case "TRIM":
            case "OFFSET":
            case "CHAMFER":
            case "FILLET":
            case "REMOVEFREECURVE":
            case "SMARTSURFACE":
			case "DIMENSION":
			case "DISTANCE":
			case "ANGLE":
            case "LEADER":
            case "MTEXT":
			case "LAYER":
            case "REVERSELINE":
            // The module commands run from SOLIFLUKMATERIAL through SOLIANALYSISCASE, followed by
            // load, boundary and table sets. COUNTERMEASURE and MATERIALTABLE are absent from the
            // SoliFluk list.
            case "SOLIFLUKMATERIAL":
			case "COUNTERMEASURE":
			case "MEASURESET":
			case "SOLIANALYSISCASE":
			case "LOADSET":
			case "COMBINEDLOADSET":
			case "BOUNDARYSET":
			case "MATERIALTABLE":
			case "PROPERTYTABLE":
			// Both RUNANALYSIS and RUNANALYSISREPORT are allowed, plus RUNSOLIDESIGN further down.
			case "RUNANALYSIS":
			case "RUNANALYSISREPORT":
			case "ABOUTSOLIFLUKFE":
			case "REDRAW":
			case "INITIALVIEW":
			case "WORKSTREE":
			case "MESSAGEBAR":
			// MODELAREA, SOLILOAD, SOLIANALYSISREPORT, RUNSOLIDESIGN, GEOMINFO and COMPATSWX
			// complete the list. SOLILOAD appears here only.
			case "MODELAREA":
			case "SOLILOAD":
			case "SOLIANALYSISREPORT":
            case "RUNSOLIDESIGN":
			case "GEOMINFO":
            case "COMPATSWX":
                return true;
            default:
                return false;
            }
        }
        /// <summary>
        /// Allow-list for the SoliFluk module in model-building mode. It shares most entries with
        /// the SoliDgn list but runs through RUNSOLIFLUK. A name not listed returns false.
        /// </summary>
        public static bool IsPreSoliFlukCommand(string strCommand)
        {
			// Uses the same exact-name matching as the other lists.
			switch (strCommand)
            {
            case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
            case "IMPORTCADFILE":
            case "IMPORTFPNFILE":
            case "EXPORTFPNFILE":
            case "IMPORTGNP":
			case "EXPORTDFILE":
			case "EXPORTCADFILE":
			case "IMPORTDFILE":
			case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
			case "CLOSEPROJECT":
            case "EXITSOILWORKS":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "DISPLAYSETTING":
            case "UNDO":
            case "REDO":
			case "LINE":
			case "ARC":
            case "CIRCLE":
            case "SURFACE":
            case "RECTANGLE":
            case "POINT":
			case "COPY":
            case "MOVE":
			case "SCALE":
			case "ROTATE":
            case "MIRROR":
			case "DELETE":
			case "INTERSECT":
			case "EXTEND":
			case "ARRAY":
			case "TRIM":
            case "OFFSET":
            case "CHAMFER":
            case "FILLET":
            case "REMOVEFREECURVE":
            case "SMARTSURFACE":
			case "DIMENSION":
			case "DISTANCE":
			case "ANGLE":
            case "LEADER":
            case "MTEXT":
			case "LAYER":
            case "REVERSELINE":
			// Unlike the SoliDgn list, this list allows PRODUCT, EDUCATION and TECHNICALSUPPORT.
			case "PRODUCT":
			case "EDUCATION":
			case "TECHNICALSUPPORT":
            case "SOLIFLUKMATERIAL":
			case "MODELAREA":
            // BORDERLINE, ANALBNDR and OVERBURDENLOAD are listed only here. RUNSOLIFLUK is also
            // allowed in the SoliFluk Post list.
            case "BORDERLINE":
			case "MEASURESET":
			case "SOLIANALYSISCASE":
			case "RUNSOLIFLUK":
			case "ANALBNDR":
			case "OVERBURDENLOAD":
			case "LOADSET":
			case "COMBINEDLOADSET":
			case "BOUNDARYSET":
			case "PROPERTYTABLE":
			case "RUNANALYSIS":
			case "ABOUTSOLIFLUKFE":
			case "REDRAW":
			case "INITIALVIEW":
			case "WORKSTREE":
			case "MESSAGEBAR":
			// RESULTFILEMANAGER is allowed in this Pre list; no other Pre list contains it.
			case "RESULTFILEMANAGER":
			case "SOLIANALYSISREPORT":
			case "GEOMINFO":
            case "COMPATSWX":
                return true;
            default:
                return false;
            }
        }
        /// <summary>
        /// Allow-list for the tunnel module in result-review mode. It drops the geometry, mesh and
        /// load editing commands and adds result tables, views and result tools. A name not listed
        /// returns false.
        /// </summary>
        public static bool IsPostTunnelCommand(string strCommand)
        {
            // Uses the same exact-name matching as the Pre lists. UNDO, REDO and every drawing,
            // mesh and load editor are absent, so they return false in result-review mode.
            switch (strCommand)
            {
            case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
            case "IMPORTCADFILE":
            case "IMPORTDB":
            case "IMPORTGNP":
            case "EXPORTCADFILE":
            case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
            case "CLOSEPROJECT":
            case "EXITSOILWORKS":
            // Analysis, run and report commands. RUNREPORT and RUNREPORTMODS are allowed here,
            // though the tunnel Pre list has neither.
            case "ANALYSISCASE":
            case "ANALYSISCASEDETAIL":
            case "RUNANALYSISREPORT":
            case "RUNANALYSIS":
            case "RUNREPORT":
            case "RUNREPORTMODS":
            case "DESIGNOPTION":
            case "DESIGNGROUP":
            // The label and axis toggles stay available, but ZOOM, REDRAW and REGEN are not in
            // this list.
            case "NODEDISPLAY":
            case "NODEID":
            case "ELEMENTID":
            case "ELEMENTLOCAL":
            case "GCS":
            case "BACKGROUNDMODE":
            case "NODELOCAL":
            case "HELP":
            case "OPENGCA":
            case "REGISTER":
            case "PREFERENCE":
            case "UNITSYSTEM":
            case "DISPLAYSETTING":
            case "ABOUTSOILWORKS":
            case "WORKSTREE":
            case "POSTTREE":
            case "DESIGNTREE":
            case "MESSAGEBAR":
            // PROPERTY, not STRUCTURALPROPERTY, is the property command this list accepts.
            case "PROPERTY":
            case "STARTPAGE":
            case "LANGUAGE":
            // Result tables for beams, interfaces, links, pile tips, displacements and trusses.
            case "BEAMFORCETABLE":
            case "BEAMSTRESSTABLE":
            case "INTERFACEDISPLACEMENTTABLE":
            case "INTERFACEFORCETABLE":
            case "INTERFACEPLASTICSLIDINGTABLE":
            case "LINKFORCETABLE":
            case "PILETIPRELATIVEDISPLACEMENTTABLE":
            case "PILETIPTRACTIONTABLE":
            case "DISPLACEMENTTABLE":
            case "TRUSSTABLE":
            // THRDVIEW, 3DVIEWCONTROL and THRDVIEWCONTROL are three separate names, and each is
            // matched on its own.
            case "THRDVIEW":
            case "3DVIEWCONTROL":
            case "THRDVIEWCONTROL":
            case "RUN":
            // Result extraction, probing, on-curve diagrams and result calculation.
            case "EXTRACTRESULT":
            case "PROBERESULT":
            case "ONCURVEDIAGRAM":
            case "RESULTCALCULATION":
            case "PREMODE":
            case "POSTMODE":
            case "PRODUCT":
            case "EDUCATION":
            case "TECHNICALSUPPORT":
			case "COMMUNICATION":
            // TUNNELMEMBER and ADJACENTSTRUCTUREMEMBER stay allowed after analysis, as in the Pre
            // list.
            case "TUNNELMEMBER":
            case "ADJACENTSTRUCTUREMEMBER":
            case "RESULTFILEMANAGER":
            case "VIEWPROPERTIES":
            case "ANALYSISOPTION":
            case "SAVERESULTIMAGE":
            // DGNUNITMEMB is listed here only, and IsNotUsedFreeAcademicCommand also withholds it
            // for the tunnel module.
            case "DGNUNITMEMB":
            case "SAVEIMAGEFILE":
            case "SAVECLIPBOARDALL":
            case "SAVECLIPBOARDWINDOW":
            // MULTISTEPISOSURFACE is shared with the slope, consolidation, seepage and dynamic
            // Post lists.
            case "MULTISTEPISOSURFACE":
            case "EXPORTALID":
            case "IMPORTALID":
                return true;
            default:
                return false;
            }
        }
        /// <summary>
        /// Allow-list for the slope module in result-review mode. Its NEWMARK entries are also
        /// subject to IsMODSCommand. A name not listed returns false.
        /// </summary>
        public static bool IsPostSlopeCommand(string strCommand)
        {
            // Shares most names with the tunnel Post list but drops DESIGNGROUP, TUNNELMEMBER,
            // ADJACENTSTRUCTUREMEMBER, DGNUNITMEMB, EXPORTALID and IMPORTALID.
            switch (strCommand)
            {
            case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
            case "IMPORTCADFILE":
            case "IMPORTDB":
            case "IMPORTGNP":
            case "EXPORTCADFILE":
            case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
            case "CLOSEPROJECT":
            case "EXITSOILWORKS":
            case "ANALYSISCASE":
            case "ANALYSISCASEDETAIL":
            case "RUNANALYSISREPORT":
            case "RUNANALYSIS":
            // RUNREPORTMODS passes here, and IsMODSCommand returns true for it with no nation
            // check.
            case "RUNREPORT":
            case "RUNREPORTMODS":
            case "DESIGNOPTION":
            case "NODEDISPLAY":
            case "NODEID":
            case "ELEMENTID":
            case "ELEMENTLOCAL":
            case "GCS":
            case "BACKGROUNDMODE":
            case "NODELOCAL":
            case "HELP":
            case "OPENGCA":
            case "REGISTER":
            case "PREFERENCE":
            case "UNITSYSTEM":
            case "DISPLAYSETTING":
            case "ABOUTSOILWORKS":
            case "WORKSTREE":
            case "POSTTREE":
            case "DESIGNTREE":
            case "MESSAGEBAR":
			case "PROPERTY":
			case "STARTPAGE":
			case "LANGUAGE":
			case "BEAMFORCETABLE":
			case "BEAMSTRESSTABLE":
			case "INTERFACEDISPLACEMENTTABLE":
			case "INTERFACEFORCETABLE":
			case "INTERFACEPLASTICSLIDINGTABLE":
			case "LINKFORCETABLE":
			case "PILETIPRELATIVEDISPLACEMENTTABLE":
			case "PILETIPTRACTIONTABLE":
			case "DISPLACEMENTTABLE":
			case "TRUSSTABLE":
			case "THRDVIEW":
			case "3DVIEWCONTROL":
			case "THRDVIEWCONTROL":
			case "RUN":
			case "EXTRACTRESULT":
			case "PROBERESULT":
			case "ONCURVEDIAGRAM":
			case "RESULTCALCULATION":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
			case "TECHNICALSUPPORT":
			case "COMMUNICATION":
			case "RESULTFILEMANAGER":
			// STATICRESULTSENSMANAGER and STATICRESULTPROBMANAGER appear in this list only.
			case "STATICRESULTSENSMANAGER":
			case "STATICRESULTPROBMANAGER":
			case "VIEWPROPERTIES":
			case "ANALYSISOPTION":
			case "SAVERESULTIMAGE":
			case "SAVEIMAGEFILE":
			case "SAVECLIPBOARDALL":
			case "SAVECLIPBOARDWINDOW":
			case "MULTISTEPISOSURFACE":
			// The four NEWMARK commands. IsMODSCommand reports them as MODS except under the _JP
			// nation code.
			case "NEWMARKRESULTTABLE":
			case "NEWMARKTABLE":
			case "NEWMARKGRAPH":
			case "NEWMARKACCEL":
                return true;
            default:
                return false;
            }
        }
        /// <summary>
        /// Allow-list for the consolidation module in result-review mode. A name not listed returns
        /// false.
        /// </summary>
        public static bool IsPostConsolidationCommand(string strCommand)
        {
            // Uses the same exact-name matching. The consolidation additions are CONVERTTOLEM,
            // CONSOLIDATIONREPORT, PREANALYSIS, SOFTSOIL and NONCONSOLIDATIONELEMENT.
            switch (strCommand)
            {
            case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
            case "IMPORTCADFILE":
            case "IMPORTDB":
            case "IMPORTGNP":
            case "EXPORTCADFILE":
            case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
			case "CLOSEPROJECT":
            case "EXITSOILWORKS":
			case "ANALYSISCASE":
            case "ANALYSISCASEDETAIL":
			case "RUNANALYSISREPORT":
            case "RUNANALYSIS":
			case "RUNREPORT":
            case "RUNREPORTMODS":
            case "CONVERTTOLEM":
			case "DESIGNOPTION":
			case "CONSOLIDATIONREPORT":
			case "NODEDISPLAY":
			case "NODEID":
			case "ELEMENTID":
			case "ELEMENTLOCAL":
			case "GCS":
			case "BACKGROUNDMODE":
			case "NODELOCAL":
			case "HELP":
			case "OPENGCA":
			case "REGISTER":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "DISPLAYSETTING":
			case "ABOUTSOILWORKS":
			case "WORKSTREE":
			case "POSTTREE":
			case "DESIGNTREE":
			case "MESSAGEBAR":
			case "PROPERTY":
			case "STARTPAGE":
			case "LANGUAGE":
			case "BEAMFORCETABLE":
			case "BEAMSTRESSTABLE":
			case "INTERFACEDISPLACEMENTTABLE":
			case "INTERFACEFORCETABLE":
			case "INTERFACEPLASTICSLIDINGTABLE":
			case "LINKFORCETABLE":
			case "PILETIPRELATIVEDISPLACEMENTTABLE":
			case "PILETIPTRACTIONTABLE":
			case "DISPLACEMENTTABLE":
			case "TRUSSTABLE":
			case "THRDVIEW":
			case "3DVIEWCONTROL":
			case "THRDVIEWCONTROL":
			case "RUN":
			case "EXTRACTRESULT":
			case "PROBERESULT":
			case "ONCURVEDIAGRAM":
			case "RESULTCALCULATION":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
			case "TECHNICALSUPPORT":
			case "COMMUNICATION":
			// PREANALYSIS stays allowed in result-review mode, as in the Pre list.
			case "PREANALYSIS":
			case "RESULTFILEMANAGER":
            case "VIEWPROPERTIES":
            case "SOFTSOIL":
            case "NONCONSOLIDATIONELEMENT":
            case "ANALYSISOPTION":
			case "SAVERESULTIMAGE":
			case "SAVEIMAGEFILE":
			case "SAVECLIPBOARDALL":
			case "SAVECLIPBOARDWINDOW":
			case "MULTISTEPISOSURFACE":
                return true;
            default:
                return false;
            }
        }
        /// <summary>
        /// Allow-list for the foundation module in result-review mode. A name not listed returns
        /// false.
        /// </summary>
        public static bool IsPostFoundationCommand(string strCommand)
        {
			// The list has no label toggles, result tables, 3D view commands, EXTRACTRESULT or
			// PROBERESULT. Beyond file, check, analysis and application commands, it adds
			// RESULTFILEMANAGER and VIEWPROPERTIES.
			switch (strCommand)
			{
			case "NEW":
			case "OPEN":
			case "SAVE":
			case "SAVEAS":
			// IMPORTCADFILE and EXPORTCADFILE are allowed here, though the foundation Pre list has
			// neither.
			case "IMPORTCADFILE":
			case "IMPORTDB":
			case "EXPORTCADFILE":
			case "INITIALPARAMETER":
			case "PROJECTINFORMATION":
			case "CLOSEPROJECT":
			case "EXITSOILWORKS":
			// The bearing and structure checks remain available after analysis.
			case "BEARINGPOWERCHECK":
			case "STRUCTURECHECK":
			case "ANALYSISCASE":
			case "ANALYSISCASEDETAIL":
			case "RUNANALYSISREPORT":
			case "RUNANALYSIS":
			case "RUNREPORT":
			case "RUNREPORTMODS":
			case "DESIGNOPTION":
			case "BACKGROUNDMODE":
			case "HELP":
			case "OPENGCA":
			case "REGISTER":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "DISPLAYSETTING":
			case "ABOUTSOILWORKS":
			case "WORKSTREE":
			case "POSTTREE":
			case "DESIGNTREE":
			case "MESSAGEBAR":
			case "STARTPAGE":
			case "LANGUAGE":
			case "RUN":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
			case "TECHNICALSUPPORT":
			case "COMMUNICATION":
			case "RESULTFILEMANAGER":
			case "VIEWPROPERTIES":
				return true;
			default:
				return false;
			}
        }
        /// <summary>
        /// Allow-list for the seepage module in result-review mode. It adds the flow path and flow
        /// quantity commands. A name not listed returns false.
        /// </summary>
        public static bool IsPostSeepageCommand(string strCommand)
        {
			// Uses exact-name matching. No beam, interface or pile result table is listed, and
			// RUNANALYSISREPORT and RUNREPORT return false.
			switch (strCommand)
			{
			case "NEW":
			case "OPEN":
			case "SAVE":
			case "SAVEAS":
			case "IMPORTCADFILE":
			case "IMPORTDB":
			case "IMPORTGNP":
			case "EXPORTCADFILE":
			case "INITIALPARAMETER":
			case "PROJECTINFORMATION":
			case "CLOSEPROJECT":
			case "EXITSOILWORKS":
			case "ANALYSISCASE":
			case "ANALYSISCASEDETAIL":
			case "RUNANALYSIS":
			case "NODEDISPLAY":
			case "NODEID":
			case "ELEMENTID":
			case "ELEMENTLOCAL":
			case "GCS":
			case "BACKGROUNDMODE":
			case "NODELOCAL":
			case "HELP":
			case "OPENGCA":
			case "REGISTER":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "DISPLAYSETTING":
			case "ABOUTSOILWORKS":
			case "WORKSTREE":
			case "POSTTREE":
			case "MESSAGEBAR":
			case "PROPERTY":
			case "STARTPAGE":
			case "LANGUAGE":
			case "THRDVIEW":
			case "3DVIEWCONTROL":
			case "THRDVIEWCONTROL":
			case "RUN":
			case "EXTRACTRESULT":
			case "PROBERESULT":
			case "ONCURVEDIAGRAM":
			case "RESULTCALCULATION":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
			case "TECHNICALSUPPORT":
			case "COMMUNICATION":
			case "RESULTFILEMANAGER":
			case "VIEWPROPERTIES":
			// FLOWPATH and FLOWQUANTITY appear in this list only.
			case "FLOWPATH":
			case "FLOWQUANTITY":
			case "SAVERESULTIMAGE":
			case "SAVEIMAGEFILE":
			case "SAVECLIPBOARDALL":
			case "SAVECLIPBOARDWINDOW":
			case "MULTISTEPISOSURFACE":
				return true;
			default:
				return false;
			}
        }
        /// <summary>
        /// Allow-list for the dynamic module in result-review mode. It adds time-history graphs and
        /// plots and the eigenmode table. A name not listed returns false.
        /// </summary>
        public static bool IsPostDynamicCommand(string strCommand)
        {
            // Uses exact-name matching. VIEWPROPERTIES and ANALYSISOPTION are absent from this
            // Post list.
            switch (strCommand)
            {
            case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
            case "IMPORTCADFILE":
            case "IMPORTDB":
            case "IMPORTGNP":
			case "EXPORTCADFILE":
            // TOOLBARBUTTONEXPORT and TOOLBARBUTTONIMPORT are allowed in this list only.
            case "TOOLBARBUTTONEXPORT":
            case "TOOLBARBUTTONIMPORT":
			case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
			case "CLOSEPROJECT":
            case "EXITSOILWORKS":
			// THRESULTFUNCTION stays allowed after analysis.
			case "THRESULTFUNCTION":
			case "ANALYSISCASE":
            case "ANALYSISCASEDETAIL":
			case "RUNANALYSIS":
			// RUNREPORT is allowed here, but RUNREPORTMODS is not.
			case "RUNREPORT":
			case "NODEDISPLAY":
			case "NODEID":
			case "ELEMENTID":
			case "ELEMENTLOCAL":
			case "GCS":
			case "BACKGROUNDMODE":
			case "NODELOCAL":
			case "GROUNDRESPONSEANALYSIS":
			case "LIQUANDGROUND":
			case "SEISMICDATAGENERATOR":
			case "HELP":
			case "OPENGCA":
			case "REGISTER":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "DISPLAYSETTING":
			case "ABOUTSOILWORKS":
			case "WORKSTREE":
			case "POSTTREE":
			case "MESSAGEBAR":
			case "PROPERTY":
			case "STARTPAGE":
			case "LANGUAGE":
			// THRESULTGRAPH and THRESULTPLOT appear only in the dynamic, FLIP and LIQCA Post
			// lists.
			case "THRESULTGRAPH":
			case "BEAMFORCETABLE":
			case "BEAMSTRESSTABLE":
			case "INTERFACEDISPLACEMENTTABLE":
			case "INTERFACEFORCETABLE":
			case "INTERFACEPLASTICSLIDINGTABLE":
			case "LINKFORCETABLE":
            case "DISPLACEMENTTABLE":
			case "TRUSSTABLE":
            // EIGENMODETABLE is added, and the pile-tip tables are left out here.
            case "EIGENMODETABLE":
			case "THRDVIEW":
			case "3DVIEWCONTROL":
			case "THRDVIEWCONTROL":
			case "RUN":
			case "EXTRACTRESULT":
			case "PROBERESULT":
			case "ONCURVEDIAGRAM":
			case "RESULTCALCULATION":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
			case "TECHNICALSUPPORT":
			case "COMMUNICATION":
			case "RESULTFILEMANAGER":
			case "THRESULTPLOT":
			case "SAVERESULTIMAGE":
			case "SAVEIMAGEFILE":
			case "SAVECLIPBOARDALL":
			case "SAVECLIPBOARDWINDOW":
			case "MULTISTEPISOSURFACE":
            case "DYNAMICLOADDATAGENERATOR":
                return true;
            default:
                return false;
            }
        }
        /// <summary>
        /// Allow-list for the FLIP module in result-review mode. A name not listed returns false.
        /// </summary>
        public static bool IsPostFLIPCommand(string strCommand)
        {
            // Closely matches the dynamic Post list but drops the toolbar import/export,
            // SEISMICDATAGENERATOR, MULTISTEPISOSURFACE and DYNAMICLOADDATAGENERATOR.
            switch (strCommand)
            {
            case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
            case "IMPORTCADFILE":
            case "IMPORTDB":
            case "IMPORTGNP":
			case "EXPORTCADFILE":
			case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
			case "CLOSEPROJECT":
            case "EXITSOILWORKS":
			case "THRESULTFUNCTION":
			case "ANALYSISCASE":
            case "ANALYSISCASEDETAIL":
			// RUNANALYSIS is the run command accepted here; RUNANALYSISFLIP is not in this list.
			case "RUNANALYSIS":
			case "RUNREPORT":
			case "NODEDISPLAY":
			case "NODEID":
			case "ELEMENTID":
			case "ELEMENTLOCAL":
			case "GCS":
			case "BACKGROUNDMODE":
			case "NODELOCAL":
			case "GROUNDRESPONSEANALYSIS":
			case "LIQUANDGROUND":
			case "HELP":
			case "OPENGCA":
			case "REGISTER":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "DISPLAYSETTING":
			case "ABOUTSOILWORKS":
            // The module's own about entry is allowed beside the shared one.
            case "ABOUTSOILWORKSFLIP":
			case "WORKSTREE":
			case "POSTTREE":
			case "MESSAGEBAR":
			case "PROPERTY":
			case "STARTPAGE":
			case "LANGUAGE":
			case "THRESULTGRAPH":
            case "BEAMFORCETABLE":
			case "BEAMSTRESSTABLE":
			case "INTERFACEDISPLACEMENTTABLE":
			case "INTERFACEFORCETABLE":
			case "INTERFACEPLASTICSLIDINGTABLE":
			case "LINKFORCETABLE":
            case "DISPLACEMENTTABLE":
            case "TRUSSTABLE":
            case "EIGENMODETABLE":
			case "THRDVIEW":
			case "3DVIEWCONTROL":
			case "THRDVIEWCONTROL":
			case "RUN":
			case "EXTRACTRESULT":
			case "PROBERESULT":
			case "ONCURVEDIAGRAM":
			case "RESULTCALCULATION":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
			case "TECHNICALSUPPORT":
			case "COMMUNICATION":
			case "RESULTFILEMANAGER":
			case "THRESULTPLOT":
			case "SAVERESULTIMAGE":
			case "SAVEIMAGEFILE":
			case "SAVECLIPBOARDALL":
			case "SAVECLIPBOARDWINDOW":
                return true;
            default:
                return false;
            }
        }

        /// <summary>
        /// Allow-list for the LIQCA module in result-review mode. A name not listed returns false.
        /// </summary>
        public static bool IsPostLIQCACommand(string strCommand)
        {
            // Holds the same names as the FLIP Post list, with the LIQCA about entry in place of
            // the FLIP one.
            switch (strCommand)
            {
            case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
            case "IMPORTCADFILE":
            case "IMPORTDB":
            case "IMPORTGNP":
			case "EXPORTCADFILE":
			case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
            case "CLOSEPROJECT":
            case "EXITSOILWORKS":
			case "THRESULTFUNCTION":
			case "ANALYSISCASE":
            case "ANALYSISCASEDETAIL":
			// As in the FLIP Post list, RUNANALYSIS is accepted here and the module's own
			// RUNANALYSISLIQCA is not.
			case "RUNANALYSIS":
			case "RUNREPORT":
			case "NODEDISPLAY":
			case "NODEID":
			case "ELEMENTID":
			case "ELEMENTLOCAL":
			case "GCS":
			case "BACKGROUNDMODE":
			case "NODELOCAL":
			case "GROUNDRESPONSEANALYSIS":
			case "LIQUANDGROUND":
			case "HELP":
			case "OPENGCA":
			case "REGISTER":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "DISPLAYSETTING":
			case "ABOUTSOILWORKS":
            case "ABOUTSOILWORKSLIQCA":
			case "WORKSTREE":
			case "POSTTREE":
			case "MESSAGEBAR":
			case "PROPERTY":
			case "STARTPAGE":
			case "LANGUAGE":
			case "THRESULTGRAPH":
			case "BEAMFORCETABLE":
			case "BEAMSTRESSTABLE":
			case "INTERFACEDISPLACEMENTTABLE":
			case "INTERFACEFORCETABLE":
			case "INTERFACEPLASTICSLIDINGTABLE":
			case "LINKFORCETABLE":
			case "DISPLACEMENTTABLE":
			case "TRUSSTABLE":
            case "EIGENMODETABLE":
			case "THRDVIEW":
			case "3DVIEWCONTROL":
			case "THRDVIEWCONTROL":
			case "RUN":
			case "EXTRACTRESULT":
			case "PROBERESULT":
			case "ONCURVEDIAGRAM":
			case "RESULTCALCULATION":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
			case "TECHNICALSUPPORT":
			case "COMMUNICATION":
			case "RESULTFILEMANAGER":
			case "THRESULTPLOT":
			case "SAVERESULTIMAGE":
			case "SAVEIMAGEFILE":
			case "SAVECLIPBOARDALL":
			case "SAVECLIPBOARDWINDOW":
                return true;
            default:
                return false;
            }
        }
		
        /// <summary>
        /// Allow-list for the SoliDgn module in result-review mode. A name not listed returns
        /// false.
        /// </summary>
        public static bool IsPostSoliDgnCommand(string strCommand)
        {
            // Uses exact-name matching. NODELOCAL is the only label toggle, and TECHNICALSUPPORT,
            // RUN and the 3D view commands are absent.
            switch (strCommand)
            {
            case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
            case "IMPORTCADFILE":
            case "IMPORTDB":
            case "IMPORTGNP":
            case "EXPORTCADFILE":
            case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
            case "CLOSEPROJECT":
            case "EXITSOILWORKS":
			case "BACKGROUNDMODE":
			case "NODELOCAL":
			case "HELP":
			case "OPENGCA":
			case "REGISTER":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "DISPLAYSETTING":
			case "WORKSTREE":
			case "POSTTREE":
			case "MESSAGEBAR":
			case "PROPERTY":
			case "STARTPAGE":
			case "LANGUAGE":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
            // RUNANALYSIS and RUNANALYSISREPORT are both allowed, and RUNSOLIDESIGN below carries
            // over from the Pre list.
            case "RUNANALYSIS":
			case "RUNANALYSISREPORT":
			case "COMMUNICATION":
			case "SAVERESULTIMAGE":
			case "SAVEIMAGEFILE":
			case "SAVECLIPBOARDALL":
			case "SAVECLIPBOARDWINDOW":
			case "RESULTFILEMANAGER":
			case "EXTRACTRESULT":
			case "ABOUTSOLIFLUKFE":
			case "REDRAW":
			case "INITIALVIEW":
			case "SOLIANALYSISREPORT":
			case "RUNSOLIDESIGN":
			// RUNSOLIREPORT appears in this list only.
			case "RUNSOLIREPORT":
                return true;
            default:
                return false;
            }
        }
        /// <summary>
        /// Allow-list for the SoliFluk module in result-review mode. A name not listed returns
        /// false.
        /// </summary>
        public static bool IsPostSoliFlukCommand(string strCommand)
        {
            // Like the SoliDgn Post list, but with RUNSOLIFLUK and PROBERESULT in place of the
            // report and design commands. TECHNICALSUPPORT is absent here too.
            switch (strCommand)
            {
            case "NEW":
            case "OPEN":
            case "SAVE":
            case "SAVEAS":
            case "IMPORTCADFILE":
            case "IMPORTDB":
            case "IMPORTGNP":
            case "EXPORTCADFILE":
            case "INITIALPARAMETER":
            case "PROJECTINFORMATION":
            case "CLOSEPROJECT":
            case "EXITSOILWORKS":
			case "BACKGROUNDMODE":
			case "NODELOCAL":
			case "HELP":
			case "OPENGCA":
			case "REGISTER":
			case "PREFERENCE":
			case "UNITSYSTEM":
			case "DISPLAYSETTING":
			case "WORKSTREE":
			case "POSTTREE":
			case "MESSAGEBAR":
			case "PROPERTY":
			case "STARTPAGE":
			case "LANGUAGE":
			case "PREMODE":
			case "POSTMODE":
			case "PRODUCT":
			case "EDUCATION":
			case "COMMUNICATION":
			case "SAVERESULTIMAGE":
			case "SAVEIMAGEFILE":
			case "SAVECLIPBOARDALL":
			case "SAVECLIPBOARDWINDOW":
			case "RESULTFILEMANAGER":
			case "RUNSOLIFLUK":
			case "RUNANALYSIS":
			case "EXTRACTRESULT":
			case "PROBERESULT":
			case "ABOUTSOLIFLUKFE":
			case "REDRAW":
			case "INITIALVIEW":
                return true;
            default:
                return false;
            }
        }

        /// <summary>
        /// Returns true when a command is withheld under the free academic licence. The
        /// module-specific checks run first; for a module with no case here, control falls through
        /// to the shared check.
        /// </summary>
        public static bool IsNotUsedFreeAcademicCommand(uint moduleType, string command)
        {
            // The module type arrives as a uint, so each enum member is cast to uint to form a
            // constant case label. An unknown value skips both inner switches and goes straight to
            // the shared check.
            switch (moduleType)
            {
            case (uint)D_PRODUCT_MODULE_TYPE.TUNNEL:
                // Example: TUNNEL with "RUNREPORT" returns true here. TUNNEL with "LINE" misses
                // every case, breaks out, misses the FPN check and ends with false.
                switch (command)
                {
			    case "DESIGNOPTION":
			    case "TUNNELMEMBER":
                case "ADJACENTSTRUCTUREMEMBER":
			    case "RUNREPORT":
			    case "RUNREPORTMODS":
                case "DGNUNITMEMB":
                case "RUNANALYSISREPORT":
                    return true;
                }
                // C# forbids falling through into the next module case. This break is what sends a
                // miss on to the shared check below.
                break;
            // The slope module withholds only the design and report commands. The tunnel-only
            // member commands do not exist in this module.
            case (uint)D_PRODUCT_MODULE_TYPE.SLOPE:
                // Example: SLOPE with "TUNNELMEMBER" misses here and in the shared check, so it
                // returns false. SLOPE with "RUNANALYSISREPORT" returns true.
                switch (command)
                {
                case "DESIGNOPTION":
                case "RUNREPORT":
                case "RUNREPORTMODS":
                case "RUNANALYSISREPORT":
                    return true;
                }
                break;
            }
            // FPN import and export are withheld for every module, whatever moduleType holds.
            switch (command)
            {
            // Example: any module with "EXPORTFPNFILE" returns true here, including TUNNEL and
            // SLOPE once their own checks miss.
            case "IMPORTFPNFILE":
            case "EXPORTFPNFILE":
                return true;
            }

            // Reached for every name outside the lists above, including null, which matches no
            // case label.
            return false;
        }

        /// <summary>
        /// Returns true when a command is withheld under the paid academic licence. moduleType is
        /// not read, so the rule applies to every module.
        /// </summary>
        public static bool IsNotUsedPaidAcademicCommand(uint moduleType, string command)
        {
            // Only "IMPORTTALREN" returns true. For example, SLOPE with "IMPORTFPNFILE" returns
            // false here, although the free-licence check withholds it.
            switch (command)
            {
            case "IMPORTTALREN":
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true for commands that belong to MODS. The Newmark and Japanese seismic commands
        /// count as MODS only outside the Japan nation setting. Under _JP they return false, so
        /// they are not treated as MODS there.
        /// </summary>
        public static bool IsMODSCommand(string command)
        {
            // Read once before the switch, even for commands that never use it.
            EN_NATION_CODE eNationCode = DBAdapter.GetNationCode();

            // Example: "NEWMARKTABLE" returns false when the nation code is _JP and true for any
            // other code, while "RUNREPORTMODS" returns true whatever the code.
            switch (command)
            {
            // RUNREPORTMODS is a MODS command under every nation setting.
            case "RUNREPORTMODS":
                return (true);

            case "NEWMARKGRAPH":
            case "NEWMARKTABLE":
            case "NEWMARKACCEL":
            case "NEWMARKRESULTTABLE":
                if (eNationCode == EN_NATION_CODE._JP) return(false);
                return (true);

            // Uses the same nation test as the NEWMARK group, kept as a separate case group. Both
            // groups return false under _JP and true otherwise.
            case "EARTHQUAKEJAPANFUNCTION":
            case "SEISMICJAPANLOAD":
                if (eNationCode == EN_NATION_CODE._JP) return(false);
                return (true);
            }

            // Names outside these three groups, including null, never count as MODS commands.
            return false;
        }

        /// <summary>
        /// Commands that may run while no project database is open. Anything else needs a connected
        /// project.
        /// </summary>
        public static bool IsExecuteCommandWithoutDB(string command)
        {
            // Twelve names pass. SAVE, CLOSEPROJECT and PREFERENCE are not among them. Example:
            // "OPEN" returns true and "SAVE" returns false.
            switch (command)
            {
            case "NEW":
            case "OPEN":
            case "REGISTER":
            case "ABOUTSOILWORKS":
            case "EXITSOILWORKS":
            case "STARTPAGE":
            case "PRODUCT":
            case "EDUCATION":
            case "TECHNICALSUPPORT":
            case "COMMUNICATION":
            case "HELP":
            case "LANGUAGE":
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true to block a display command while the view-properties dialog exists. Without
        /// the dialog it never blocks, whatever the command.
        /// </summary>
        public static bool IsNotExecuteCommandWithViewProp(string command)
        {
            // Tested before the name, so with no dialog the command is never examined and even
            // null returns false.
            if (CreatedViewPropDlg == false)
            {
                return false;
            }

            // Only these three names are blocked. VIEWPROPERTIES itself is not, so this check
            // never stops the dialog's own command.
            switch (command)
            {
                case "DISPLAYSETTING":
                    return(true);
                case "BACKGROUNDMODE":
                    return(true);
                case "GCS":
                    return (true);
            }

            // While the dialog exists, any other name, including null, returns false.
            return(false);
        }

        /// <summary>
        /// Toggles one kind of node label on every mesh. If any mesh already shows that label, it
        /// is hidden on all meshes; otherwise it is shown on all. This keeps every mesh in the same
        /// state.
        /// </summary>
        public static void ShowHideNodeLabel(uint nLabelKind)
        {
            // Every later call goes through the adapter for the current document, so the toggle
            // affects that document only.
            DBAdapter DBAdp = DBAdapter.GetDocPoint();
            // With no database connected, nothing is changed and no redraw happens.
            if (false == DBAdp.isConnectDB())
            {
                return;
            }

            // Starts as false, so the toggle shows the label unless the scan below finds a mesh
            // that already shows it.
            bool bAlreadyLabelExist = false;

            UInt32[] MeshKeyList;
            // The key array comes back through an out parameter and is walked twice: once to read
            // label state and once to write it.
            DBAdp.meshAdapter.GetMeshKeyList(out MeshKeyList);

            // Stops at the first mesh that has the label, because one match is enough to decide
            // the toggle direction. With no meshes, the label counts as absent and the update loop
            // below does nothing.
            foreach (UInt32 nMeshKey in MeshKeyList)
            {
                // For each mesh, asks whether its node label of kind nLabelKind is currently on.
                if (true == DBAdp.mainAdapter.GetLabelInfo(gdbAdapter.D_LABELINFO._MESH, nMeshKey,
                    (uint)gdbAdapter.D_CMD.NODE_CMD, nLabelKind))
                {
                    bAlreadyLabelExist = true;
                    break;
                }
            }

            gdbAdapter.T_LABELINFO_CS VarLabelInfo = new gdbAdapter.T_LABELINFO_CS();

            // Maps the requested label kind to a label type. A kind not handled here leaves nType
            // at the value of the newly created struct.
            if (nLabelKind == gdbAdapter.D_LABELKIND._IMG)
            {
                // _IMG maps to _NODE, _LCX to _CORD and _TXT to _NODE_ID.
                VarLabelInfo.nType = gdbAdapter.D_LABEL._NODE;
            }
            else if (nLabelKind == gdbAdapter.D_LABELKIND._LCX)
            {
                VarLabelInfo.nType = gdbAdapter.D_LABEL._CORD;
            }
            else if (nLabelKind == gdbAdapter.D_LABELKIND._TXT)
            {
                VarLabelInfo.nType = gdbAdapter.D_LABEL._NODE_ID;
            }

            // The same struct is reused for each mesh. Only the mesh key changes between updates.
            foreach (UInt32 nMeshKey in MeshKeyList)
            {
                // The visibility passed is the inverse of the scan result. Example: with three
                // meshes and only the second showing node IDs, the scan stops at the second and
                // sets bAlreadyLabelExist. All three meshes then get false, so all end hidden.
                // With no mesh showing the label, all three get true.
                VarLabelInfo.Set(VarLabelInfo.nType, gdbAdapter.D_CMD.NODE_CMD,
                    nMeshKey, !bAlreadyLabelExist, false);
                // Each mesh is updated with its own call through the main adapter.
                DBAdp.mainAdapter.UpdateLabel(VarLabelInfo);
            }
            
            // One redraw after all updates, not one per mesh.
            DBAdp.mainAdapter.Redraw();
        }

        /// <summary>
        /// Element version of the node label toggle, with the same all-or-nothing rule across
        /// meshes. Only the _LCX and _TXT kinds are mapped here.
        /// </summary>
        public static void ShowHideElemLabel(uint nLabelKind)
        {
            // Uses the same document and connection check as the node toggle. Without a database
            // it returns before reading any mesh.
            DBAdapter DBAdp = DBAdapter.GetDocPoint();
            if (false == DBAdp.isConnectDB())
            {
                return;
            }

            // Starts as false, so the toggle shows the label unless some mesh already has it.
            bool bAlreadyLabelExist = false;

            UInt32[] MeshKeyList;
            DBAdp.meshAdapter.GetMeshKeyList(out MeshKeyList);

            // The first mesh that already has the label decides the toggle direction, and the
            // search stops there.
            foreach (UInt32 nMeshKey in MeshKeyList)
            {
                // Queries with ELEM_CMD instead of NODE_CMD, so element labels toggle
                // independently of node labels.
                if (true == DBAdp.mainAdapter.GetLabelInfo(gdbAdapter.D_LABELINFO._MESH, nMeshKey,
                    (uint)gdbAdapter.D_CMD.ELEM_CMD, nLabelKind))
                {
                    bAlreadyLabelExist = true;
                    break;
                }
            }
            
            gdbAdapter.T_LABELINFO_CS VarLabelInfo = new gdbAdapter.T_LABELINFO_CS();

            // _LCX maps to _ECRD and _TXT to _ELEM_ID. Any other kind, _IMG included, reaches the
            // update loop with nType as the new object left it.
            if (nLabelKind == gdbAdapter.D_LABELKIND._LCX)
            {
                VarLabelInfo.nType = gdbAdapter.D_LABEL._ECRD;
            }
            else if (nLabelKind == gdbAdapter.D_LABELKIND._TXT)
            {
                VarLabelInfo.nType = gdbAdapter.D_LABEL._ELEM_ID;
            }

            foreach (UInt32 nMeshKey in MeshKeyList)
            {
                // Example: with two meshes and neither showing element IDs, both get true and the
                // IDs appear on both. A second call finds the first mesh showing them and hides
                // them on both.
                VarLabelInfo.Set(VarLabelInfo.nType, gdbAdapter.D_CMD.ELEM_CMD,
                    nMeshKey, !bAlreadyLabelExist, false);
                DBAdp.mainAdapter.UpdateLabel(VarLabelInfo);
            }

            // A single redraw follows once every mesh is updated, as in the node toggle.
            DBAdp.mainAdapter.Redraw();
        }

        /// <summary>
        /// Flips the global axis display and writes the options back. No database connection check
        /// is made here, unlike the label toggles.
        /// </summary>
        public static void GlobalCooldinateSystemToggle()
        {
            // Works on the document returned by GetDocPoint, the same source the label toggles
            // use.
            DBAdapter DBAdp = DBAdapter.GetDocPoint();

            gdbAdapter.T_DISP_OPT_CS Var_DispOpt = new gdbAdapter.T_DISP_OPT_CS();
            // Reads the current options first, so only the axis flag changes and all other
            // settings are kept.
            DBAdp.mainAdapter.GetDisplayOption(Var_DispOpt);
            // Example: a shown axis becomes hidden and a hidden one becomes shown, so two calls
            // restore the starting state.
            Var_DispOpt.ViewDisplay.bDispalyGlobalAxis = !Var_DispOpt.ViewDisplay.bDispalyGlobalAxis;
            // The second argument is true, as in BackGroundToggle. No explicit Redraw call
            // follows, unlike the label toggles.
            DBAdp.mainAdapter.SetDisplayOption(Var_DispOpt, true);
        }

        /// <summary>
        /// Switches the viewport between solid white and solid black. Any gradient is turned off
        /// first. A black solid or black top-to-bottom gradient becomes white; every other mode
        /// becomes black. The form colour is updated to match the view.
        /// </summary>
        public static void BackGroundToggle()
        {
            DBAdapter DBAdp = DBAdapter.GetDocPoint();

            gdbAdapter.T_DISP_OPT_CS Var_DispOpt = new gdbAdapter.T_DISP_OPT_CS();
            // FormMain is fetched before the options so that the null check below runs before any
            // display option is read or written.
            FormMainBase FormMain = DBAdp.CtrlManager.FormMain;

            // Returns before reading or writing any option when there is no main form, so the view
            // and form never disagree.
            if (FormMain == null) return;
            DBAdp.mainAdapter.GetDisplayOption(Var_DispOpt);

            // With gradation off, the current mode alone picks the colour. Both branches map modes
            // the same way and differ only in clearing the gradient flag.
            if (Var_DispOpt.ViewDisplay.bBackgroundGradation == false)
            {
                // Example: SOLID_BLACK or GRAD_TTB_BLACK becomes SOLID_WHITE with a white form,
                // and SOLID_WHITE or any other mode becomes SOLID_BLACK with a black form.
                if ((Var_DispOpt.ViewDisplay.nBackgroundColorMode == gdbAdapter.D_BACK.SOLID_BLACK) ||
                    (Var_DispOpt.ViewDisplay.nBackgroundColorMode == gdbAdapter.D_BACK.GRAD_TTB_BLACK))
                {
                    Var_DispOpt.ViewDisplay.nBackgroundColorMode = gdbAdapter.D_BACK.SOLID_WHITE;
                    // The form colour is set here, before SetDisplayOption writes the view options
                    // at the end.
                    FormMain.UpdateFdnPre_BackgroundColor(Color.White);
                }
                else
                {
                    Var_DispOpt.ViewDisplay.nBackgroundColorMode = gdbAdapter.D_BACK.SOLID_BLACK;
                    FormMain.UpdateFdnPre_BackgroundColor(Color.Black);
                }
            }
            else
            {
                // Leaving gradient mode always ends in a solid colour. The choice then follows the
                // same black/white rule as the non-gradient branch.
                Var_DispOpt.ViewDisplay.bBackgroundGradation = false;

                // Example: a gradient with GRAD_TTB_BLACK ends as solid white, and a gradient with
                // any other mode ends as solid black.
                if ((Var_DispOpt.ViewDisplay.nBackgroundColorMode == gdbAdapter.D_BACK.SOLID_BLACK) ||
                    (Var_DispOpt.ViewDisplay.nBackgroundColorMode == gdbAdapter.D_BACK.GRAD_TTB_BLACK))
                {
                    Var_DispOpt.ViewDisplay.nBackgroundColorMode = gdbAdapter.D_BACK.SOLID_WHITE;
                    FormMain.UpdateFdnPre_BackgroundColor(Color.White);
                }
                else
                {
                    Var_DispOpt.ViewDisplay.nBackgroundColorMode = gdbAdapter.D_BACK.SOLID_BLACK;
                    FormMain.UpdateFdnPre_BackgroundColor(Color.Black);
                }
            }

            // Written once after both branches, so the view and the form colour set above stay in
            // step.
            DBAdp.mainAdapter.SetDisplayOption(Var_DispOpt, true);
        }
	}
}
