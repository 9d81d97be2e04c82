/*
 * Lists binary operators; NOBINOPR comes after the fifteen real ones and means none.
 */
namespace UniLua
{
    /// <summary>
    /// 操作符枚举
    /// </summary>
    public enum BinOpr
    {
        ADD, SUB, MUL, DIV, MOD, POW,
        CONCAT,
        EQ, LT, LE, NE, GT, GE,
        AND, OR,
        NOBINOPR
    }
}
