namespace CymeVio
{
    // Codes of the binary result file that ResultFileInfo reads (SWX_cmd_merge.cs).

    /// <summary>Record types of the record header ("RCHD").</summary>
    public enum _REC
    {
        NODE_LIST = 1,
        ELMN_LIST = 2,
        OUTPUT_SET = 3,
        OUTPUT_DATA = 4,
        INTEG_PNT = 5,
    }

    /// <summary>Float width of the file (FileHeaderBlock.nFileFormat): the byte count.</summary>
    public enum _D_FLT_BYTE
    {
        FLT__4_BYTE = 4,
        FLT__8_BYTE = 8,
    }

    public enum _D_FILE_EXPORT_FORCE_UNIT
    {
        FORCE_N = 1,
        FORCE_KGF,
        FORCE_KIP,
        FORCE_LBF,
        FORCE_KN,
        FORCE_TF,
        FORCE_USR,
    }

    public enum _D_FILE_EXPORT_LENGTH_UNIT
    {
        LENGTH_MM = 1,
        LENGTH_CM,
        LENGTH_M,
        LENGTH_IN,
        LENGTH_FT,
        LENGTH_KM,
        LENGTH_USR,
    }

    public enum _D_FILE_EXPORT_TIME_UNIT
    {
        TIME_SEC = 1,
        TIME_MIN,
        TIME_HOUR,
        TIME_DAY,
        TIME_YEAR,
        TIME_USR,
    }
}
