/// <summary>
/// Names eight post result categories, numbered 0 to 7: one COMP entry, five CONS entries and two
/// STEL entries.
/// </summary>
public enum PVIST_SLFK_POST_CATEGORY   // Post Visual Post Category
{
    RESULT_CATE_COMP_RATIO = 0,
    RESULT_CATE_CONS_ACTIVITY = 1,
    RESULT_CATE_CONS_BEAR = 2,
    RESULT_CATE_CONS_HORIZ		= 3,
    RESULT_CATE_CONS_OUT		= 4,
    RESULT_CATE_CONS_VERT		= 5,
    RESULT_CATE_STEL_LENGTH		= 6,
    RESULT_CATE_STEL_STRESS		= 7
};
