/// <summary>
/// Numbers 23 change notifications from 1 to 23 without gaps. No member is zero, so
/// default(StructuralMessage) matches none of the names.
/// </summary>
public enum StructuralMessage
{
    SPROTYPE_CHANGED = 1,
    STANDARD_CHANGED = 2,
    SHAPE_CHAGNED = 3,
    SUBSHAPE_CHANGED = 4,
    TAPERED_CHANGED = 5,
    SIZE1_CHANGED = 6,
    SIZE2_CHANGED = 7,
    SIZE1_RADIO_CHANGED = 8,
    SIZE2_RADIO_CHANGED = 9,
    MATERIAL_CHANGED = 10,
    CONCRETE_CHANGED = 11,
    STEEL_CHANGED = 12,
    CONCRETE_RADIO_CHANGED = 13,
    STEEL_RADIO_CHANGED = 14,
    CONCRETE_ENABLED = 15,
    STEEL_ENABLED = 16,
    INSTALL_CHANGED = 17,
    TIP_CHANGED = 18,
    CORROSION_CHANGED = 19,
    TIPCLOSE_CHANGED = 20,
    LIST_SELECTED = 21,
    DATA_RESET = 22,
    CASING_CHANGED = 23
};
