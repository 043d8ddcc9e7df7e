using System.Collections.Generic;

namespace BRARAREL.GVConverter.Expressions
{
    /// <summary>
    /// Represents a non terminal element in an expression.
    /// </summary>
    internal abstract class ExprNonTerminal : List<IExprElement>, IExprElement
    {
        public abstract ExprElementType GetExprType();
    }
}
