namespace BRARAREL.GVConverter.Expressions
{
    /// <summary>
    /// Represents an and expression.
    /// </summary>
    class ExprAnd : ExprNonTerminal
    {
        public override ExprElementType GetExprType()
        {
            return ExprElementType.AND;
        }
    }
}
