/*
 * Splits an expression string into tokens one at a time: parentheses, the keywords AND, OR and NOT
 * in any letter case, and variable words. The caller pulls tokens by calling NextSymbol again and
 * again; each call moves a private cursor forward and sets SymbolIndex and, for variables,
 * Identifier, which hold only until the next call. Once the input is used up, every further call
 * returns EOL with SymbolIndex equal to the input length.
 */
using System;
using System.Globalization;
using static BRARAREL.GVConverter.Common.Constants;

namespace BRARAREL.GVConverter.Expressions
{
    /// <summary>
    /// Tokenizes an expression string.
    /// </summary>
    class Lexer
    {
        #region Properties

        /// <summary>
        /// Start index of <see cref="NextSymbol"/>
        /// </summary>
        internal int SymbolIndex { get; private set; }
        /// <summary>
        /// Identifier if <see cref="NextSymbol"/> returns VARIABLE
        /// </summary>
        internal string Identifier { get; private set; }

        #endregion

        #region Public Constructors

        /// <summary>
        /// Constructs a lexer.
        /// </summary>
        /// <param name="input">
        /// The expression string.
        /// </param>
        internal Lexer(string input)
        {
            m_input = input;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the next valid symbol.
        /// </summary>
        /// <returns>
        /// One of <see cref="ENUMS.LEXER_SYMBOLS"/>
        /// </returns>
        internal ENUMS.LEXER_SYMBOLS NextSymbol()
        {
            ENUMS.LEXER_SYMBOLS symbol = ENUMS.LEXER_SYMBOLS.EOL;
            // Cleared on every call so that a name never outlives the VARIABLE token it belongs
            // to.
            Identifier = null;
            while (m_currentIndex < m_input.Length)
            {
                char c = m_input[m_currentIndex];
                if (c == '\t' || c == ' ')
                {
                    ++m_currentIndex;
                    continue;
                }

                // Set after blanks are skipped, so it points at the token's first character; for "
                // (a" it is 2.
                SymbolIndex = m_currentIndex;
                if (c == '(')
                {
                    symbol = ENUMS.LEXER_SYMBOLS.LPAR;
                    ++m_currentIndex;
                    break;
                }
                if (c == ')')
                {
                    symbol = ENUMS.LEXER_SYMBOLS.RPAR;
                    ++m_currentIndex;
                    break;
                }

                // A word runs until a parenthesis, space or tab. So "a(b" yields a, then (, then
                // b, and characters such as $ or _ stay inside the word.
                int start = m_currentIndex;
                while (m_currentIndex < m_input.Length)
                {
                    c = m_input[m_currentIndex];
                    if (c == '(' || c == ')' || c == ' ' || c == '\t')
                        break;
                    ++m_currentIndex;
                }
                string identifier = m_input.Substring(start, m_currentIndex - start);
                // Invariant-culture uppercasing treats "and", "And" and "AND" the same whatever
                // the machine's locale; Identifier keeps the spelling as written.
                switch (identifier.ToUpper(CultureInfo.InvariantCulture))
                {
                    case "AND":
                        symbol = ENUMS.LEXER_SYMBOLS.AND;
                        break;
                    case "OR":
                        symbol = ENUMS.LEXER_SYMBOLS.OR;
                        break;
                    case "NOT":
                        symbol = ENUMS.LEXER_SYMBOLS.NOT;
                        break;
                    default:
                        symbol = ENUMS.LEXER_SYMBOLS.VARIABLE;
                        Identifier = identifier;
                        break;
                }
                break;
            }

            // Reached only when nothing but blanks remains from the cursor onward, which includes
            // empty input.
            if (symbol == ENUMS.LEXER_SYMBOLS.EOL)
                SymbolIndex = m_input.Length;

            return symbol;
        }

        #endregion

        #region Private Data Members

        private int m_currentIndex;
        private readonly string m_input;

        #endregion
    }
}
