namespace CymeVio
{
    /// <summary>Columns of the consolidation (CSLCL) parameter grid: title, value, then the "..." curve button.</summary>
    public enum CELL_ID
    {
        HEADER = 1,
        VALUE = 2,
        _BUTTON = 3,
        /// <summary>The push-button cell drawn in the button column.</summary>
        IMG = _BUTTON,
    }

    /// <summary>Columns of the material property grid: title (1), value (2), unit (3).</summary>
    public enum EN_GRID_COLUMN
    {
        VALUE_COL = 2,
    }

    /// <summary>Columns of the e-logP function table; column 0 is the row header.</summary>
    public enum DATA_EPF_ELOGP
    {
        _DATA_P = 1,
        _DATA_E = 2,
    }

    /// <summary>Column layout shared by the limit-equilibrium parameter grids.</summary>
    public static class HelperLEMType
    {
        public static class FEMGrid
        {
            /// <summary>Left: title or check box, Center: value, Right: the "..." button.</summary>
            public enum WhatIndex
            {
                Left = 1,
                Center = 2,
                Right = 3,
            }
        }
    }
}
