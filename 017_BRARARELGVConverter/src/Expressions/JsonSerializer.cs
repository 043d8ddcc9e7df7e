/*
 * Turns an expression tree into nested JSON arrays by walking it depth first and writing into one
 * StringBuilder. The public static Serialize builds a fresh instance for each call, so the builder
 * is never shared between calls, and hands the root to the private Serialize with NONE as the
 * parent type. Each node opens its own bracket; non-terminals write their operator name and then
 * recurse through SerializeNonTerminal, passing their own type down as the parent type.
 */
using System.Text;

namespace BRARAREL.GVConverter.Expressions
{
    /// <summary>
    /// Serializes an expression to a JSON string.
    /// </summary>
    class JsonSerializer
    {
        #region Private Constructors

        private JsonSerializer()
        {
            m_sb = new StringBuilder();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Serializes an expression to a JSON string.
        /// </summary>
        /// <param name="root">
        /// Expression tree root
        /// </param>
        /// <returns>
        /// <para>Serialized expression, for eg</para>
        /// <para>
        /// (($System NE MachTool_300DL)
        ///	AND
        ///	(($Mach TOOL NE CenterlineTurningEnabled)
        ///	AND
        ///	(($System NE MachTool__300DLA_Px_P) AND ($System NE MachTool__300DLA_Py_P))))
        ///	
        ///	generates
        ///	
        ///	[["AND",["NE","$System","MachTool_300DL"],["AND",["NE","$Mach TOOL","CenterlineTurningEnabled"],["AND",["NE","$System","MachTool__300DLA_Px_P"],["NE","$System","MachTool__300DLA_Py_P"]]]]]
        /// </para>
        /// </returns>
        public static string Serialize(IExprElement root)
        {
            JsonSerializer obj = new JsonSerializer();
            // NONE as the parent type makes the root open with "[" instead of ",[" and keeps the
            // root from being flattened into a parent.
            obj.Serialize(root, ExprElementType.NONE);
            return obj.m_sb.ToString();
        }

        #endregion

        #region Private Methods

        private void SerializeNonTerminal(ExprNonTerminal elem)
        {
            foreach (IExprElement innerElem in elem)
            {
                Serialize(innerElem, elem.GetExprType());
            }
        }

        private void AppendNonTerminalType(ExprElementType type)
        {
            string s = null;
            switch (type)
            {
                case ExprElementType.AND:
                    s = AND_OPER;
                    break;
                case ExprElementType.OR:
                    s = OR_OPER;
                    break;
                case ExprElementType.NOT:
                    s = NOT_OPER;
                    break;
            }

            m_sb.Append(s);
        }

        private void Serialize(IExprElement elem, ExprElementType parentType)
        {
            ExprElementType elemType = elem.GetExprType();
            // An AND directly inside an AND, or an OR directly inside an OR, gets no bracket of
            // its own; its children are written into the parent's array. For example AND(x, AND(y,
            // z)) gives ["AND",[x],[y],[z]]. NOT is never flattened, so NOT(NOT(x)) keeps both
            // levels.
            if (parentType == elemType && (elemType == ExprElementType.AND || elemType == ExprElementType.OR))
            {
                SerializeNonTerminal((ExprNonTerminal)elem);
                return;
            }

            // Only the root has NONE as its parent. Every other element follows either the
            // operator name or a sibling, so the leading comma is always needed.
            m_sb.Append(parentType == ExprElementType.NONE ? "[" : ",[");
            if (elem is ExprVar var)
            {
                m_sb.Append('"').Append(var.Scope).Append("\",\"").Append(var.Variable).Append('"');
            }
            else
            {
                AppendNonTerminalType(elemType);
                SerializeNonTerminal((ExprNonTerminal)elem);
            }
            m_sb.Append(']');
        }

        #endregion

        #region Private Data Members

        private readonly StringBuilder m_sb;
        private const string AND_OPER = "\"AND\"";
        private const string OR_OPER = "\"OR\"";
        private const string NOT_OPER = "\"NOT\"";

        #endregion
    }
}
