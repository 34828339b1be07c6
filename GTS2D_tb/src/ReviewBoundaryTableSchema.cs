/*
 * Describes the review-boundary grid: a singleton top-level schema holding two sub-tables, FE and
 * Geom. Each sub-table's first column is its Key primary key, and both have a boundary-set combo
 * column built by CTCtrlBndrSet.CreateInstance. The FE sub-table pairs a boundary set with a node.
 * The Geom sub-table pairs it with an object type and an ID, and adding rows from the grid is
 * turned off.
 */
using System;

using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_tb
{
    public class ReviewBoundaryFETableSchema : PreTableSchema
    {
        /// <summary>
        /// new hides the NAME inherited from PreTableSchema, so the value seen depends on the
        /// static type through which NAME is read.
        /// </summary>
        new public const string NAME = "FE";
        
        public ReviewBoundaryFETableSchema(PreTableSchema parent)
        {
            this.Name = ReviewBoundaryFETableSchema.NAME;
            this.CommandName = string.Empty;
            this.DisplayName = TM._LS("IDS_CMD_FE");
            this.Parent = parent;
            // Three columns, with Key first as the primary key.
            this.Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(UInt32), false, true, false, null),
                new PreColumnSchema(STR_BOUNDARY_SET, typeof(UInt32), false, false, false, 0, new DelCreateCTCtrl(CTCtrlBndrSet.CreateInstance)),
                new PreColumnSchema(STR_NODE, typeof(UInt32), false, false, false, 0),
            };
            this.PrimaryKeyColumn = this.Columns[0];
        }
        
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_NODE = TM._LS("IDS_NODE");
    }
    public class ReviewBoundaryGeomTableSchema : PreTableSchema
    {
        new public const string NAME = "Geom";

        public ReviewBoundaryGeomTableSchema(PreTableSchema parent)
        {
            this.Name = ReviewBoundaryGeomTableSchema.NAME;
            this.CommandName = string.Empty;
            this.DisplayName = TM._LS("IDS_CMD_GEOM");
            this.Parent = parent;
            // The object-type column defaults to CTCtrlNodeCurvObjectType.V_CURV and uses that
            // type's combo.
            this.Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(UInt32), false, true, false, null),
                new PreColumnSchema(STR_BOUNDARY_SET, typeof(UInt32), false, false, false, 0, new DelCreateCTCtrl(CTCtrlBndrSet.CreateInstance)),
                new PreColumnSchema(STR_OBJECT_TYPE, typeof(Int32), true, false, false, CTCtrlNodeCurvObjectType.V_CURV, new DelCreateCTCtrl(CTCtrlNodeCurvObjectType.CreateInstance) ),                
                new PreColumnSchema(STR_ID, typeof(UInt32), false, false, false, 0),
            };
            this.PrimaryKeyColumn = this.Columns[0];
            // Rows in this sub-table cannot be added from the grid.
            this.AllowAddNewRow = false;
        }

        public static readonly string STR_KEY = "Key";
        public static readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_OBJECT_TYPE = TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");        
        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
    }

    public class ReviewBoundaryTableSchema : PreTableSchema
    {
        public const string NAME = "ReviewBoundaryTable";
        private static ReviewBoundaryTableSchema _instance = null;
        /// <summary>
        /// Created lazily on the first call. The constructor is private, so this is the only way to
        /// get the schema.
        /// </summary>
        public static ReviewBoundaryTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ReviewBoundaryTableSchema();
            }
            return _instance;
        }

        private ReviewBoundaryTableSchema()
        {
            this.Name = ReviewBoundaryTableSchema.NAME;
            this.CommandName = this.Name.ToUpper();
            this.DisplayName = TM._LS("IDS_TB_REVIEW_BOUNDARY_TABLE");
            // The order matters: FE sits at index 0 and Geom at index 1, matching ID_FE and
            // ID_GEOM.
            this.InnerTableSchema = new PreTableSchema[]
            {
                new ReviewBoundaryFETableSchema(this),
                new ReviewBoundaryGeomTableSchema(this),
            };
            this.Icon = Properties.Resources.nodetable_16;
        }
        /// <summary>
        /// Re-reads the localized caption after the base update.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            this.DisplayName = TM._LS("IDS_TB_REVIEW_BOUNDARY_TABLE");
        }
        public static readonly int ID_FE = 0;
        public static readonly int ID_GEOM = 1;
    }
}
