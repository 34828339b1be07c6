using System;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;

namespace GTS2D_tb
{
    /// <summary>
    /// Opens the model tables by their command tags (BEAMLOADTABLE, REVIEWBOUNDARYTABLE): a modeless
    /// window per table, found again and activated by a second call.
    /// </summary>
    public static partial class TableCommands
    {
        public static readonly string[] Tags = { BeamLoadTableSchema.NAME.ToUpper(), ReviewBoundaryTableSchema.NAME.ToUpper() };

        /// <summary>True when the tag names a table and its window is open; false for another tag or
        /// without an open project.</summary>
        public static bool Open(string tag, Form owner)
        {
            if (string.IsNullOrEmpty(tag)) return false;
            tag = tag.ToUpperInvariant();
            if (Array.IndexOf(Tags, tag) < 0) return false;
            MFormBase open = MFormBase.FindFormByName(tag);
            if (open != null) { open.Activate(); return true; }
            if (!DBAdapter.GetDocPoint().isConnectDB()) return false;

            PreTableCtrl ctrl;
            PreTableDBHelper helper;
            if (tag == BeamLoadTableSchema.NAME.ToUpper())
            {
                BeamLoadTableSchema schema = BeamLoadTableSchema.GetInstance();
                ctrl = new PreTableCtrl(schema);
                ITabbedTableCtrl fe = new BeamLoadTableFECtrl(ctrl, schema.InnerTableSchema[BeamLoadTableSchema.ID_FE], ctrl.GetGrid(BeamLoadTableSchema.ID_FE));
                helper = new BeamLoadTableDBHelper(ctrl, new ITabbedTableCtrl[] { fe });
            }
            else
            {
                ctrl = null;
                helper = null;
                CreateReviewBoundaryTable(ref ctrl, ref helper);
                if (ctrl == null) return false;
            }
            PreTableForm form = new PreTableForm(ctrl);
            form.Name = tag;
            form.SetInitPos(MFormBaseInitPos.CENTER);
            ctrl.SetDBHelper(helper);
            form.Show(owner);
            return true;
        }

        // Written in ReviewBoundaryTable.cs (without that file the table does not open).
        static partial void CreateReviewBoundaryTable(ref PreTableCtrl ctrl, ref PreTableDBHelper helper);
    }

    /// <summary>The window of a table.</summary>
    public class PreTableForm : MFormBase
    {
        readonly PreTableCtrl _ctrl;

        public PreTableForm(PreTableCtrl ctrl)
        {
            _ctrl = ctrl;
            Text = ctrl.Schema.DisplayName;
            ShowIcon = false;
            ShowInTaskbar = false;
            ClientSize = new Size(660, 380);
            ctrl.Dock = DockStyle.Fill;
            Controls.Add(ctrl);
        }

        public PreTableCtrl TableCtrl { get { return _ctrl; } }
    }
}
