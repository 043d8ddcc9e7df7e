/*
 * Holds one leaf of an expression tree, a scope and a variable name, and reports its type as VAR
 * so code walking the tree can tell it apart from operator nodes.
 */
namespace BRARAREL.GVConverter.Expressions
{
    /// <summary>
    /// Represents a terminal in an expression.
    /// </summary>
    class ExprVar : IExprElement
    {
        #region Properties

        public string Scope { get; }
        public string Variable { get; }

        #endregion

        #region Public Constructors

        /// <summary>
        /// Neither argument is checked, so null or empty values are stored exactly as passed.
        /// </summary>
        public ExprVar(string scope, string var)
        {
            Scope = scope;
            Variable = var;
        }

        #endregion

        #region Public Methods

        public ExprElementType GetExprType()
        {
            return ExprElementType.VAR;
        }

        #endregion
    }
}
