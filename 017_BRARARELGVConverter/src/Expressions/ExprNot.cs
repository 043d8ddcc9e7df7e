namespace BRARAREL.GVConverter.Expressions
{
    /// <summary>
    /// Repesent a not expression element.
    /// </summary>
    class ExprNot : ExprNonTerminal, IExprElement
    {
        #region Methods

        public override ExprElementType GetExprType()
        {
            return ExprElementType.NOT;
        }

        #endregion

    }
}
