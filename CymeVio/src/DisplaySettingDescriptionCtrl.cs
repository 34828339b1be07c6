/*
 * Shows a description text for a display-setting tree node in a RichTextBox. A static table, built
 * once when the type is first used, maps each node ID to the string returned by TM._LS for a key.
 * Each instance only holds the box it was given. Update and Clear overwrite that box's Text. Node
 * IDs without an entry show the ROOT text.
 */
using GTS2D_adp;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CymeVio
{
    public class DisplaySettingDescriptionCtrl
    {
        private RichTextBox _txtDescription;

        /// <summary>
        /// Static and shared by all instances, so its strings are fixed when the static constructor
        /// runs and later calls do not refresh them.
        /// </summary>
        static private Dictionary<DisplaySettingNodeID, string> _dicDescription;

        static DisplaySettingDescriptionCtrl()
        {
            // Dictionary.Add throws on a repeated key, so each node ID may appear only once in
            // this list.
            _dicDescription = new Dictionary<DisplaySettingNodeID, string>();
            // ROOT must stay in the table because Update(DisplaySettingNodeID) falls back to this
            // entry.
            _dicDescription.Add(DisplaySettingNodeID.ROOT,                  TM._LS("IDS_CMD_DISPSETTING_SEL_D"));
            _dicDescription.Add(DisplaySettingNodeID.GENERAL,               TM._LS("IDS_CMD_DISPSETTING_GENERAL_D"));
            _dicDescription.Add(DisplaySettingNodeID.VIEW_DISPLAY,          TM._LS("IDS_CMD_DISPSETTING_BACKGROUND_D"));
            _dicDescription.Add(DisplaySettingNodeID.GEOMETRY_DISPLAY,      TM._LS("IDS_CMD_DISPSETTING_SCREEN_OBJ_D"));
            _dicDescription.Add(DisplaySettingNodeID.NODE_DISPLAY,          TM._LS("IDS_CMD_DISPSETTING_NODE_D"));
            _dicDescription.Add(DisplaySettingNodeID.ELEMENT_DISPLAY,       TM._LS("IDS_CMD_DISPSETTING_ELEM_D"));
            _dicDescription.Add(DisplaySettingNodeID.SPRO_DISPLAY,          TM._LS("IDS_CMD_DISPSETTING_SPRO_D"));
            _dicDescription.Add(DisplaySettingNodeID.LOAD,                  TM._LS("IDS_CMD_DISPSETTING_LOAD_D"));
            _dicDescription.Add(DisplaySettingNodeID.NODAL_LOAD,            TM._LS("IDS_CMD_DISPSETTING_NODAL_LOAD_D"));
            _dicDescription.Add(DisplaySettingNodeID.FLIP_PRESSURE_LOAD,    TM._LS("IDS_CMD_DISPSETTING_PRESSURE_LOAD_D"));
            _dicDescription.Add(DisplaySettingNodeID.PRESCRIBED_DISPLACEMENT, TM._LS("IDS_CMD_DISPSETTING_PRESCRIBED_DISP_D"));
            _dicDescription.Add(DisplaySettingNodeID.FLIP_NODAL_FLUX,       TM._LS("IDS_CMD_DISPSETTING_NODAL_FLUX_D"));
            _dicDescription.Add(DisplaySettingNodeID.FLIP_SURFACE_FLUX,     TM._LS("IDS_CMD_DISPSETTING_SURFACE_FLUX_D"));
            _dicDescription.Add(DisplaySettingNodeID.BOUNDARY,              TM._LS("IDS_CMD_DISPSETTING_BOUNDARY_D"));
            _dicDescription.Add(DisplaySettingNodeID.SUPPORT,               TM._LS("IDS_CMD_DISPSETTING_SUPPORT_D"));
            _dicDescription.Add(DisplaySettingNodeID.CHANGE_ATTRIBUTE,      TM._LS("IDS_CMD_DISPSETTING_CHANGE_ATTR_D"));
            _dicDescription.Add(DisplaySettingNodeID.WATER_LEVEL,           TM._LS("IDS_CMD_DISPSETTING_WATER_LEVEL_D"));
        }

        /// <summary>
        /// The box is stored without a null check, so Update and Clear throw if null was passed
        /// here.
        /// </summary>
        public DisplaySettingDescriptionCtrl(RichTextBox txtDescription)
        {
            _txtDescription = txtDescription;
        }

        public void Update(DisplaySettingNodeID id)
        {
            string strDescription;

            // For example, an ID such as a node with no entry here takes the else branch and shows
            // the ROOT text instead of throwing.
            if (_dicDescription.ContainsKey(id))
            {
                strDescription = _dicDescription[id];
            }
            else
            {
                strDescription = _dicDescription[DisplaySettingNodeID.ROOT];
            }

            _txtDescription.Text = strDescription;
        }

        /// <summary>
        /// Writes any caller-supplied text as is, bypassing the table.
        /// </summary>
        public void Update(string strDescription)
        {
            _txtDescription.Text = strDescription;
        }

        public void Clear()
        {
            _txtDescription.Text = string.Empty;
        }
    }
}
