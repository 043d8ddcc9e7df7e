/*
 * Recursive-descent parser that turns a condition string into a tree of OR, AND, NOT and variable
 * nodes, with OR binding loosest and NOT tightest. A static ParseExpression call builds a
 * single-use Parser, which then walks Expression, Term and Factor. These methods share the current
 * lookahead symbol in m_symbol and the most recently built node in m_exprElement. Each variable
 * token goes to ProcessVariable. It splits the token into scope and name, checks the scope against
 * the ExpressionType, and for V, DG, E and IE registers model items on the converter. The B scope
 * recurses through a named binding's value. Errors are raised unlocated, and the XAttribute
 * overload turns them into located ones.
 */
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.XmlComponents;
using BRARAREL.SharedCommon;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using LEXER_SYMBOLS = BRARAREL.GVConverter.Common.Constants.ENUMS.LEXER_SYMBOLS;

namespace BRARAREL.GVConverter.Expressions
{
    /// <summary>
    /// Holds per-input state (lexer position, lookahead, partial tree), so an instance must parse
    /// exactly one expression and is never reused.
    /// </summary>
    internal class Parser
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(Parser));

        /// <summary>
        /// System properties
        /// </summary>
        private static readonly HashSet<string> systemProperties = new HashSet<string>() { "OFFLINE", "REMOTE_PROGRAM", "HARD_PROGRAM", "REMOTE_RUN", "HARD_RUN", "FAULTED", "TEST", "REDUNDANCY", "UNKNOWN", "CONNECTED", "CREATE", "FIRST_OPEN" };

        /// <summary>
        /// Selects which scopes ProcessVariable accepts. UNDEFINED allows all but W;
        /// WIZARD_CONDITION also allows W; IS_SUPPORTED rejects E and IE and turns on default-value
        /// collection for B; UNSUPPORTED_INDEXED_ENDPOINTS rejects only IE.
        /// </summary>
        internal enum ExpressionType
        {
            UNDEFINED = 0,
            WIZARD_CONDITION,
            IS_SUPPORTED,
            UNSUPPORTED_INDEXED_ENDPOINTS,
            BOOLEAN_NO_ERROR = WIZARD_CONDITION
        }

        /// <summary>
        /// Lexer object
        /// </summary>
        private readonly Lexer m_lexer;

        /// <summary>
        /// Parsed expression
        /// </summary>
        private IExprElement m_exprElement;

        /// <summary>
        /// Current symbol
        /// </summary>
        private LEXER_SYMBOLS m_symbol;

        /// <summary>
        /// GvConverter
        /// </summary>
        private readonly GVConvertParser m_gvConverter;

        /// <summary>
        /// Track type of expression currently being processed
        /// </summary>
        private readonly ExpressionType m_expressionType;

        /// <summary>
        /// Parser constructor
        /// </summary>
        /// <param name="input">Input string</param>
        private Parser(string input, GVConvertParser gvConverter, ExpressionType expressionType)
        {
            // The lexer is advanced only by Factor's NextSymbol calls, so token consumption is
            // driven entirely by Factor.
            m_lexer = new Lexer(input);
            m_gvConverter = gvConverter;
            m_expressionType = expressionType;
        }

        /// <summary>
        /// Parses expression
        /// </summary>
        /// <param name="input">Input expression</param>
        /// <returns>Converted expression from UDC to GV</returns>
        internal static IExprElement ParseExpression(string input,
                                                     GVConvertParser gvConverter,
                                                     ExpressionType expressionType = ExpressionType.UNDEFINED)
        {
            // A fresh parser per call guarantees m_symbol and m_exprElement start empty for each
            // input.
            Parser parser = new Parser(input, gvConverter, expressionType);
            return parser.ParseExpression();
        }

        /// <summary>
        /// Parses expression
        /// </summary>
        /// <param name="attr">Input attribute</param>
        /// <returns>Converted expression from UDC to GV</returns>
        internal static IExprElement ParseExpression(XAttribute attr,
                                                     GVConvertParser gvConverter,
                                                     ExpressionType expressionType = ExpressionType.UNDEFINED)
        {
            // Only unlocated exceptions are rewrapped with the attribute's location; any other
            // exception propagates unchanged.
            try
            {
                return ParseExpression(attr.Value, gvConverter, expressionType);
            }
            catch (ZalbeLorUnlocatedException e)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(e.CleanMessage, attr), e);
            }
        }

        /// <summary>
        /// Parses expression and gets complete expression object tree,
        /// containing nested expressions (in left and right)
        /// </summary>
        /// <returns>Expection element</returns>
        private IExprElement ParseExpression()
        {
            // Expression returns with m_symbol holding the first token it could not use, so
            // anything other than EOL is leftover input, e.g. a stray ')' after a complete
            // expression.
            Expression();
            if (m_symbol != LEXER_SYMBOLS.EOL)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Unexpected token at " + m_lexer.SymbolIndex.ToString());
            }
            return m_exprElement;
        }

        /// <summary>
        /// Parses simple expression with support to expressions with AND or OR.
        /// </summary>
        private void Expression()
        {
            // Term leaves the token after its operand in m_symbol, which is why the loop can test
            // for OR without reading again.
            Term();

            while (m_symbol == LEXER_SYMBOLS.OR)
            {
                // Each iteration wraps the previous result as left child, so "a OR b OR c" becomes
                // OR(OR(a,b),c), left-associative. The OR token itself is skipped because Factor's
                // first NextSymbol moves past it.
                ExprOr expr = new ExprOr();
                expr.Add(m_exprElement);
                Term();
                expr.Add(m_exprElement);
                m_exprElement = expr;
            }
        }

        /// <summary>
        /// Simple term with only EXPR element (Prefix_Value)
        /// </summary>
        private void Term()
        {
            // Term sits below Expression, so AND binds tighter: "a OR b AND c" parses as OR(a,
            // AND(b,c)).
            Factor();

            while (m_symbol == LEXER_SYMBOLS.AND)
            {
                // Same left-associative folding as in Expression: "a AND b AND c" gives
                // AND(AND(a,b),c).
                ExprAnd expr = new ExprAnd();
                expr.Add(m_exprElement);
                Factor();
                expr.Add(m_exprElement);
                m_exprElement = expr;
            }
        }

        /// <summary>
        /// Parses all possible symbols in expression
        /// Handle Prefix_Property_Name like S_Shift_Start
        /// Parses logical operators
        /// Parenthesis handling, as recursive call of <see cref="Expression"/>
        /// </summary>
        private void Factor()
        {
            // Reading first discards the current lookahead, which is the operator or opening token
            // the caller already matched, or nothing at the very start.
            m_symbol = m_lexer.NextSymbol();
            switch (m_symbol)
            {
                // NOT applies to a single factor only: "NOT a AND b" yields AND(NOT(a), b), while
                // "NOT (a AND b)" negates the group.
                case LEXER_SYMBOLS.NOT:
                    ExprNot notExpr = new ExprNot();
                    Factor();
                    notExpr.Add(m_exprElement);
                    m_exprElement = notExpr;
                    break;
                case LEXER_SYMBOLS.LPAR:
                    // The nested Expression must stop on RPAR. Advancing afterwards restores the
                    // rule that m_symbol holds the token after this factor.
                    Expression();
                    if (m_symbol != LEXER_SYMBOLS.RPAR)
                    {
                        throw ExceptionSupport.CreateUnlocatedException(logger, "')' expected at " + m_lexer.SymbolIndex.ToString());
                    }
                    m_symbol = m_lexer.NextSymbol();
                    break;
                case LEXER_SYMBOLS.VARIABLE:
                    // The raw identifier text comes from the lexer, and the node is built before
                    // advancing so Identifier still refers to this token.
                    m_exprElement = ProcessVariable(m_lexer.Identifier);
                    m_symbol = m_lexer.NextSymbol();
                    break;
                default:
                    // Reached on empty input, a leading operator, or two operators in a row such
                    // as "a AND OR b".
                    throw ExceptionSupport.CreateUnlocatedException(logger, "'NOT', '(' or VARIABLE expected at " + m_lexer.SymbolIndex.ToString());
            }
        }

        /// <summary>
        /// arrayStr[0] is the scope, [1] the name and an optional [2] a parameter. binding is
        /// non-null only on the recursive call from the B scope, where identifier is the binding's
        /// value. Error messages always quote m_lexer.Identifier, i.e. the token as written.
        /// </summary>
        private ExprVar ProcessVariable(string identifier, BindingData binding = null)
        {
            ExprVar expr = null;
            string[] arrayStr = SplitValue(identifier);
            // Fewer than two parts means the separator is absent, so no scope can be taken.
            if (arrayStr.Length < 2)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, m_lexer.Identifier + " is not in form of <SOURCE>::<NAME>[::<PARAMETER>] at " + m_lexer.SymbolIndex.ToString());
            }

            // Only the name part is syntax-checked, and this happens before scope dispatch, so it
            // applies to every scope including B.
            ParsedValue.CheckIdentSyntax(arrayStr[1]);
            // The scope is matched case-insensitively, but the name comparisons below are
            // case-sensitive (default HashSet comparer and ==).
            switch (arrayStr[0].ToUpper(CultureInfo.InvariantCulture))
            {
                case "S":
                    // $S::[OFFLINE | REMOTE_PROGRAM | HARD_PROGRAM | REMOTE_RUN | HARD_RUN | TEST | FAULTED | REDUNDANCY | UNKNOWN | CONNECTED | CREATE | FIRST_OPEN]
                    if (systemProperties.Contains(arrayStr[1]) == false)
                    {
                        throw ExceptionSupport.CreateUnlocatedException(logger, m_lexer.Identifier + " unknown system property at " + m_lexer.SymbolIndex.ToString());
                    }
                    // The node keeps the scope exactly as written, not the upper-cased form used
                    // for matching.
                    expr = new ExprVar(arrayStr[0], arrayStr[1]);
                    break;
                case "W":
                    if(m_expressionType != ExpressionType.WIZARD_CONDITION)
                    {
                        throw ExceptionSupport.CreateUnlocatedException(logger, m_lexer.Identifier + " wizard scope cannot be used at " + m_lexer.SymbolIndex.ToString());
                    }
                    if (arrayStr[1] != "ACTION_RESULT")
                    {
                        throw ExceptionSupport.CreateUnlocatedException(logger, m_lexer.Identifier + " unknown wizard property at " + m_lexer.SymbolIndex.ToString());
                    }
                    expr = new ExprVar(arrayStr[0], arrayStr[1]);
                    break;
                case "V":
                case "DG":
                    ModelItem modelItem;
                    // A model item is registered only when reached through a B binding that
                    // carries a default value; a direct $V or $DG reference produces just the
                    // variable node. The registration key is modelItem.value.
                    if (binding != null)
                    {
                        modelItem = m_gvConverter.Parser.ParseBindingModelItem(binding, null, false, true);
                        if (modelItem.defaultValue != null)
                        {
                            m_gvConverter.AddModelItem((string)modelItem.value, modelItem);
                        }
                    }
                    expr = new ExprVar(arrayStr[0], arrayStr[1]);
                    break;
                case "E":
                    if (m_expressionType == ExpressionType.IS_SUPPORTED) 
                    {
                        throw ExceptionSupport.CreateUnlocatedException(logger, m_lexer.Identifier + " unsupported prefix property at " + m_lexer.SymbolIndex.ToString());
                    }
                    if (binding == null)
                    {
                        // The parameter is passed only when there are exactly three parts;
                        // otherwise an empty string is used.
                        modelItem = m_gvConverter.Parser.CreateEndpointModelItem("endpoint",
                                                                                 arrayStr[1],
                                                                                 arrayStr.Length == 3 ? arrayStr[2] : string.Empty,
                                                                                 m_gvConverter.CurrentDirtyGroup,
                                                                                 false);
                    }
                    else
                    {
                        modelItem = m_gvConverter.Parser.ParseBindingModelItem(binding, null, false, true);
                    }

                    // Appending the current model item's ConditionId keeps the same endpoint
                    // separate across conditions, e.g. value "Tag1" with ConditionId "C2" gives
                    // key "Tag1C2". With no current item, the key is the value alone. Unlike other
                    // scopes, the node stores this key instead of the name.
                    var modelItemKey = (string)modelItem.value + (m_gvConverter.ModelItems.CurrentModelItem?.ConditionId ?? string.Empty);
                    m_gvConverter.AddModelItem(modelItemKey, modelItem);
                    expr = new ExprVar(arrayStr[0], modelItemKey);
                    break;
                case "IE":
                    if ((m_expressionType == ExpressionType.IS_SUPPORTED) || (m_expressionType == ExpressionType.UNSUPPORTED_INDEXED_ENDPOINTS))
                    {
                        throw ExceptionSupport.CreateUnlocatedException(logger, m_lexer.Identifier + " unsupported prefix property at " + m_lexer.SymbolIndex.ToString());
                    }
                    if (binding == null)
                    {
                        modelItem = m_gvConverter.Parser.CreateEndpointModelItem("endpoint", arrayStr[1], arrayStr.Length == 3 ? arrayStr[2] : string.Empty, m_gvConverter.CurrentDirtyGroup, false);
                    }
                    else
                    {
                        // binding will be only used to parse scaling, masks and default value. name of binding itself isn't important,
                        // therefore identifier is used as binding name
                        modelItem = m_gvConverter.Parser.ParseBindingModelItem(binding, null, false, true);
                    }

                    var indexedGroup = m_gvConverter.XmlIndexedGroup.RootIndexedGroupItem;
                    var table = m_gvConverter.XmlControlParser.XmlTable.RootTableItem;
                    // The IE scope needs exactly one enclosing indexed container. Being inside
                    // both an indexed group and a table, or inside neither, falls to the
                    // exception.
                    if ((indexedGroup != null) && (table == null))
                    {
                        // AddModelItemIfAbsent keeps the first registration when the same indexed
                        // endpoint appears more than once.
                        indexedGroup.AddModelItemIfAbsent((string)modelItem.value, modelItem);
                    }
                    else if ((indexedGroup == null) && (table != null))
                    {
                        table.AddModelItemIfAbsent((string)modelItem.value, modelItem);
                    }
                    else
                    {
                        throw ExceptionSupport.CreateUnlocatedException(logger, "IE scope must be used within indexed component (Table or IndexedGroup) at " + m_lexer.SymbolIndex.ToString());
                    }
                    expr = new ExprVar(arrayStr[0], arrayStr[1]);
                    break;
                case "B":
                    // The binding is looked up by the name part; its Value must itself be a scoped
                    // identifier, which is then parsed by the recursive call below.
                    var bin = m_gvConverter.XmlBinding.GetBinding(arrayStr[1]);
                    if (bin == null)
                    {
                        throw ExceptionSupport.CreateUnlocatedException(logger, m_lexer.Identifier + " unable to find binding at " + m_lexer.SymbolIndex.ToString());
                    }

                    // The recursion passes the binding, so V, DG, E and IE derive their model item
                    // from it. A resolved value with scope B would recurse again.
                    expr = ProcessVariable(bin.Value, bin);

                    // if indexed tags maps where bindings are used are declared, they must be added to the unsupported components, unless unsupported endpoitnts are enabled
                    if (m_expressionType != ExpressionType.IS_SUPPORTED)
                    {
                        break;
                    }

                    var bindingModelItem = m_gvConverter.Parser.ParseBindingModelItem(bin, null, false, true);
                    // Only V-prefixed bindings that define a default value are recorded; anything
                    // else leaves the current model item untouched.
                    if ((bindingModelItem.defaultValue == null) || (bindingModelItem.Prefix != "V"))
                    {
                        break;
                    }
                    // This dereferences CurrentModelItem, so a current model item must be set
                    // whenever an IS_SUPPORTED expression uses a qualifying binding.
                    m_gvConverter.ModelItems.CurrentModelItem.AddDefaultValue((string)bindingModelItem.value, bindingModelItem.defaultValue);
                    break;
                case "FF":
                    // FF names get no check beyond the identifier syntax check above.
                    expr = new ExprVar(arrayStr[0], arrayStr[1]);
                    break;
                default:
                    // Any scope not matched above is rejected, so an unrecognised prefix never
                    // yields a node.
                    throw ExceptionSupport.CreateUnlocatedException(logger, m_lexer.Identifier + " has not valid scope (S, V, E, IE, DG, B or FF) at " + m_lexer.SymbolIndex.ToString());
            }

            return expr;
        }

        /// <summary>
        /// Splits value before processing
        /// </summary>
        /// <param name="value">Value to split</param>
        /// <returns>Array of splitted strings</returns>
        private static string[] SplitValue(string value)
        {
            // Guards the binding path, where a binding's Value is passed in unchecked.
            if (value == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Splitted string value can not be null!");
            }
            // StringSplitOptions.None keeps empty parts, so an identifier ending in the separator
            // still yields two elements with an empty name, which is then left to
            // CheckIdentSyntax.
            return value.Split(SharedConstants.GENERATED_XML_BINDING.SEPARATOR, StringSplitOptions.None);
        }
    }
}
