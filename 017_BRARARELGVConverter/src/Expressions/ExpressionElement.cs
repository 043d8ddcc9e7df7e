/*
 * Tags expression nodes as logical operators or variables through IExprElement.
 */
namespace BRARAREL.GVConverter.Expressions
{
    public enum ExprElementType
    {
        NONE,
        AND, OR, NOT,
        VAR
    }

    interface IExprElement
    {
        ExprElementType GetExprType();
    }
}
