/*
 * Builds once a fixed table from DisplaySettingNodeID values to the English captions of
 * display-setting groups, and serves it through a singleton created on first use. Callers look a
 * caption up either by the enum value itself or by a zero-based position. The position is shifted
 * by a constant offset and then cast to the enum. T_DISP_OPT_CS_WRAP uses the positional lookup to
 * name its view, geometry, node, element and spro parts, and then its load and boundary labels, in
 * that fixed sequence.
 */
using System;
using System.Collections.Generic;
using gdbAdapter;

///
/// Display Setting에서 Member변수 명칭을 지닌 객체에 해당하는 명칭 제공
///
namespace CymeVio
{
    public class DISP_ID
    {
        /// <summary>
        /// Initial dictionary capacity. It equals the 59 entries added in the constructor, so
        /// filling the table needs no regrowth.
        /// </summary>
        private int _nCapacity = 59;
        /// <summary>
        /// Added to a positional index before the cast to DisplaySettingNodeID. Position 0 looks up
        /// the enum value 5, and position 3 looks up 8.
        /// </summary>
        private int _nOffset = 5;
        /// <summary>
        /// Caption for each enum value. Only the constructor writes to it, and nothing changes it
        /// afterwards.
        /// </summary>
        private Dictionary<DisplaySettingNodeID, string> _dicDispID;

        #region Singleton
        /// <summary>
        /// The single shared table, assigned on the first read of INSTANCE.
        /// </summary>
        private static DISP_ID _instance;
        /// <summary>
        /// Private, so INSTANCE is the only way to obtain the table.
        /// </summary>
        private DISP_ID()
        {
            _dicDispID = new Dictionary<DisplaySettingNodeID, string>(_nCapacity);

            // Uses indexer assignment rather than Add. A key assigned twice keeps the later
            // caption instead of throwing, and the table then holds fewer than 59 entries.
            _dicDispID[DisplaySettingNodeID.VIEW_DISPLAY] = "View Display";
            _dicDispID[DisplaySettingNodeID.GEOMETRY_DISPLAY] = "Geometry Display";
            _dicDispID[DisplaySettingNodeID.NODE_DISPLAY] = "Node Display";
            _dicDispID[DisplaySettingNodeID.ELEMENT_DISPLAY] = "Element Display";
            _dicDispID[DisplaySettingNodeID.SPRO_DISPLAY] = "Spro Display";
            _dicDispID[DisplaySettingNodeID.NODAL_LOAD] = "Nodal Load";
            _dicDispID[DisplaySettingNodeID.PRESSURE_LOAD] = "Pressure Load";
            _dicDispID[DisplaySettingNodeID.BEAM_LOAD] = "Beam Load";
            _dicDispID[DisplaySettingNodeID.PRESCRIBED_DISPLACEMENT] = "Prescribed Displacement";
            _dicDispID[DisplaySettingNodeID.PRESTRESS] = "Prestress";
            _dicDispID[DisplaySettingNodeID.INITIAL_STRESS] = "Initial Stress";
            _dicDispID[DisplaySettingNodeID.NODAL_TEMPERATURE] = "Nodal Temperature";
            _dicDispID[DisplaySettingNodeID.ELEMENT_TEMPERATURE] = "Element Temperature";
            _dicDispID[DisplaySettingNodeID.TEMPERATURE_GRADIENT] = "Temperature Gradient";
            _dicDispID[DisplaySettingNodeID.CURVE_LOAD] = "Curve Load";
            _dicDispID[DisplaySettingNodeID.SLOPE_CURVE_LOAD] = "Slope Curve Load";
            _dicDispID[DisplaySettingNodeID.NODAL_MASS] = "Nodal Mass";
            _dicDispID[DisplaySettingNodeID.DYNAMIC_SURFACE_LOAD] = "Dynamic Surface Mass";
            _dicDispID[DisplaySettingNodeID.DYNAMIC_NODAL_LOAD] = "Dynamic Nodal Load";
            _dicDispID[DisplaySettingNodeID.FLIP_PRESSURE_LOAD] = "Flip Pressure Load";
            _dicDispID[DisplaySettingNodeID.LIQCA_INIT_STRESS] = "Liqca Initial Stress";
            _dicDispID[DisplaySettingNodeID.FLIP_NODAL_FLUX] = "Flip Nodal Flux";
            _dicDispID[DisplaySettingNodeID.FLIP_SURFACE_FLUX] = "Flip Surface Flux";
            _dicDispID[DisplaySettingNodeID.SLFK_LOAD] = "Solifluk load";
            _dicDispID[DisplaySettingNodeID.SUPPORT] = "Support";
            _dicDispID[DisplaySettingNodeID.NODAL_HEAD] = "Nodal Head";
            _dicDispID[DisplaySettingNodeID.NODAL_FLUX] = "Nodal Flux";
            _dicDispID[DisplaySettingNodeID.SURFACE_FLUX] = "Surface Flux";
            _dicDispID[DisplaySettingNodeID.CHANGE_ATTRIBUTE] = "Change Attribute";
            _dicDispID[DisplaySettingNodeID.CHANGE_DRAIN_PROPERTY] = "Change Drain Property";
            _dicDispID[DisplaySettingNodeID.GRID_N_RADIUS] = "Grid & Radius";
            _dicDispID[DisplaySettingNodeID.POLYGON_FAILURE_SURFACE] = "Poly Failure Surface";
            _dicDispID[DisplaySettingNodeID.WATER_LEVEL] = "Water Level";
            _dicDispID[DisplaySettingNodeID.SETTLEMENT_POSITION] = "Settlement Position";
            _dicDispID[DisplaySettingNodeID.DRAINING] = "Draining";
            _dicDispID[DisplaySettingNodeID.NON_CONSOLIDATION] = "Non Consolidation";
            _dicDispID[DisplaySettingNodeID.CHST_AREA] = "Compressive Strength Areas";
            _dicDispID[DisplaySettingNodeID.NON_CONSOLIDATION_E] = "Non Consolidation Element/Surface";
            _dicDispID[DisplaySettingNodeID.LIMIT_CIRCULARSURFACE] = "Limit Circular Surface";
            _dicDispID[DisplaySettingNodeID.WATER_BOUNDARY] = "Water Boundary";
            _dicDispID[DisplaySettingNodeID.TRANSMITTING] = "Transmitting Boundary";
            _dicDispID[DisplaySettingNodeID.BEUN] = "Beam End Union";
            _dicDispID[DisplaySettingNodeID.VBUD] = "Viscosity Bound";
            _dicDispID[DisplaySettingNodeID.DRNL] = "Drain Bound";
            _dicDispID[DisplaySettingNodeID.COMPOSITE_BLOCK] = "Composite Block";
            _dicDispID[DisplaySettingNodeID.TENSION_CRACK] = "Tension Crack";
            _dicDispID[DisplaySettingNodeID.REVIEW_BOUNDARY] = "Review Boundary";
            _dicDispID[DisplaySettingNodeID.REPEAT_BOUNDARY] = "Repeat Boundary";
            _dicDispID[DisplaySettingNodeID.RPLC_BOUNDARY] = "Replacement Method";
            _dicDispID[DisplaySettingNodeID.INFINITE_BOUNDARY] = "Infinite Boundary";
            _dicDispID[DisplaySettingNodeID.SLFK_SLYR] = "Solifluk SLYR";
            _dicDispID[DisplaySettingNodeID.SLFK_SBLN] = "Solifluk SBLN";
            _dicDispID[DisplaySettingNodeID.SLFK_SBDL] = "Solifluk SBDL";
            _dicDispID[DisplaySettingNodeID.SLFK_SBND] = "Solifluk SBND";
            _dicDispID[DisplaySettingNodeID.SLFK_PREV] = "Solifluk PREV";
            _dicDispID[DisplaySettingNodeID.SLFK_BANK] = "Solifluk BANK";
            _dicDispID[DisplaySettingNodeID.SLFK_LEGEND] = "Solifluk Legend";
            _dicDispID[DisplaySettingNodeID.SLFK_RESULT_LOAD] = "Solifluk Result Load";
            _dicDispID[DisplaySettingNodeID.WATER_SURFACE] = "Water Surface";

            List<string> _lstRedundant = new List<string>();

            foreach (string name in _dicDispID.Values)
            {
                if (_lstRedundant.Contains(name))
                    string.Format("ID의 Name은 유일해야 합니다. : {0} 중복", name);
                _lstRedundant.Add(name);
            }
        }

        /// <summary>
        /// Creates the table on first access and returns that same object on every later access.
        /// </summary>
        public static DISP_ID INSTANCE
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DISP_ID();
                }
                return _instance;
            }
        }
        #endregion

        /// <summary>
        /// Number of keys actually stored, which is 59 when every assigned enum value is distinct.
        /// T_DISP_OPT_CS_WRAP reports this number as its member count.
        /// </summary>
        public int NameCount
        {
            get
            {
                return _dicDispID.Keys.Count;
            }
        }

        /// <summary>
        /// Positional lookup. The index is not range-checked but translated to an enum value, so
        /// any int is accepted, and positions with no entry yield an empty string.
        /// </summary>
        public string this[int nIndex]
        {
            get
            {
                // Casting an int to an enum does not fail in C#, even for a value with no named
                // member, so the dictionary check below decides whether a caption exists. Example:
                // nIndex 2 becomes the enum value 7.
                DisplaySettingNodeID id = (DisplaySettingNodeID)(nIndex + _nOffset);
                if (_dicDispID.ContainsKey(id) == true)
                {
                    return _dicDispID[id];
                }
                // Returned for any position whose shifted value has no entry. Callers comparing a
                // name against this result then match only an empty name.
                return string.Empty;
            }
        }

        /// <summary>
        /// Direct lookup by enum value, with no offset applied.
        /// </summary>
        public string this[DisplaySettingNodeID dipID]
        {
            get
            {
                
                if (_dicDispID.ContainsKey(dipID) == true)
                {
                    return _dicDispID[dipID];
                }
                // An unmapped enum value also gets an empty string rather than a
                // KeyNotFoundException.
                return string.Empty;
            }
        }

    } // end of class
} // end of namespace
