namespace BRARAREL.GVConverter.Expressions
{
    /// <summary>
    /// Represents an or expression.
    /// </summary>
    class ExprOr : ExprNonTerminal
    {
        public override ExprElementType GetExprType()
        {
            return ExprElementType.OR;
        }
    }
}
