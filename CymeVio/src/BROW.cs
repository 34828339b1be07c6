/// <summary>
/// Names 24 integer codes, 1 through 24; SIZE shares the value 24 with STIFF_DEC, the last code, so
/// it equals the count of codes.
/// </summary>
internal enum BROW
{
    ELASTIC = 1,
    DENSITY = 2,
    REY_USE = 3,
    REY0 = 4,
    REY1 = 5,
    NONLINEAR = 6,
    TYPE = 7,
    TYPE_SUB = 8,
    INPUT = 9,
    INPUT_SUB = 10,
    STRESS = 11,
    MOMENT = 12,
    MF1 = 13,
    MF1_ = 14,
    MF2 = 15,
    MF2_ = 16,
    BEND_STIFF = 17,
    A1 = 18,
    A1_ = 19,
    A2 = 20,
    A2_ = 21,
    AXIS_STIFF = 22,
    A3 = 23,
    STIFF_DEC = 24,
    SIZE = 24,
}
