/*
 * Collects, as nested static classes of Constants, the fixed values the converter works with.
 * These are input and display type names with their numeric limits, enums for scopes, value kinds,
 * wizard behaviour and expression tokens, layout and CSS values, and the element and attribute
 * names of the XML definitions. No logic runs here: apart from consts and enums, the only members
 * are three static string arrays built from the consts when their class is first used. Many member
 * names repeat across classes, sometimes with a differently cased value, so every reference must
 * be qualified by its class. LINQ to XML compares names case-sensitively, so "condition" and
 * "Condition" find different nodes. Enums without explicit values are numbered from zero in
 * declaration order, so reordering their members changes the numbers.
 */
using System;

namespace BRARAREL.GVConverter.Common
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to the assembly. Every value is
    /// reached through a nested class, as in Constants.VALUES.MAX_COLS.
    /// </summary>
    class Constants
    {
        #region INPUT_TYPE_CONFIGS

        /// <summary>
        /// Groups each type name with its limits. A plain name and its NUMBER_ form share one
        /// region and a single MIN/MAX pair: SINT and NUMBER_SINT are both covered by
        /// NUMBER_SINT_MIN -128 and NUMBER_SINT_MAX 127. Integer limits are typed long so every
        /// range up to LINT fits one numeric type. The real limits are double, and ULINT_MAX alone
        /// is ulong.
        /// </summary>
        internal static class INPUT_TYPE_CONFIGS
        {
            #region INPUT_TYPE_TEXT
            /// <summary>
            /// Has no MIN or MAX pair, unlike every numeric type below, and appears only in
            /// INPUT_TYPE_TYPES.
            /// </summary>
            internal const string INPUT_TYPE_TEXT = "TEXT";
            #endregion

            #region INPUT_TYPE_NUMBER_REAL
            internal const string INPUT_TYPE_NUMBER_REAL = "NUMBER_REAL";
            /// <summary>
            /// 3.4e+38 lies just under the largest finite single-precision float, about 3.4028e+38,
            /// while the constant itself is a double. A value such as 3.402e+38 still converts to a
            /// finite float but falls outside this range.
            /// </summary>
            internal const double NUMBER_REAL_MIN = -3.4e+38;
            internal const double NUMBER_REAL_MAX = 3.4e+38;
            #endregion

            #region INPUT_TYPE_NUMBER_UREAL
            internal const string INPUT_TYPE_NUMBER_UREAL = "NUMBER_UREAL";
            /// <summary>
            /// Same upper bound as NUMBER_REAL, but the lower bound is 0.0. So -0.5 is out of
            /// range, and 0.0 is the bound itself.
            /// </summary>
            internal const double NUMBER_UREAL_MIN = 0.0;
            internal const double NUMBER_UREAL_MAX = 3.4e+38;
            #endregion

            #region INPUT_TYPE_SINT

            /// <summary>
            /// Both names are declared in this region. Only NUMBER_SINT appears in INPUT_TYPE_TYPES
            /// and only SINT in BIT_PICKER_INPUT_TYPE_TYPES, and the same split holds for USINT,
            /// INT, UINT, DINT and UDINT.
            /// </summary>
            internal const string INPUT_TYPE_SINT = "SINT";
            internal const string INPUT_TYPE_NUMBER_SINT = "NUMBER_SINT";
            /// <summary>
            /// -128 to 127 is the signed 8-bit range, 256 values in all, stored as long like the
            /// wider integer limits.
            /// </summary>
            internal const long NUMBER_SINT_MIN = -128;
            internal const long NUMBER_SINT_MAX = 127;

            #endregion

            #region INPUT_TYPE_BYTE
            /// <summary>
            /// Has no range constants. It is listed only in BIT_PICKER_INPUT_TYPE_TYPES, as are
            /// WORD and DWORD.
            /// </summary>
            internal const string INPUT_TYPE_BYTE = "BYTE";
            #endregion

            #region INPUT_TYPE_USINT

            internal const string INPUT_TYPE_USINT = "USINT";
            internal const string INPUT_TYPE_NUMBER_USINT = "NUMBER_USINT";
            /// <summary>
            /// 0 to 255 is the unsigned 8-bit range, so 256 is the first value out of range and -1
            /// is out below.
            /// </summary>
            internal const long NUMBER_USINT_MIN = 0;
            internal const long NUMBER_USINT_MAX = 255;

            #endregion

            #region INPUT_TYPE_INT
            internal const string INPUT_TYPE_INT = "INT";
            internal const string INPUT_TYPE_NUMBER_INT = "NUMBER_INT";
            /// <summary>
            /// -32768 to 32767 is the signed 16-bit range, 65536 values.
            /// </summary>
            internal const long NUMBER_INT_MIN = -32768;
            internal const long NUMBER_INT_MAX = 32767;
            #endregion

            #region INPUT_TYPE_WORD

            /// <summary>
            /// Like BYTE and DWORD, it has no MIN or MAX pair and is found only in the bit picker
            /// list.
            /// </summary>
            internal const string INPUT_TYPE_WORD = "WORD";

            #endregion

            #region INPUT_TYPE_UINT
            internal const string INPUT_TYPE_UINT = "UINT";
            internal const string INPUT_TYPE_NUMBER_UINT = "NUMBER_UINT";
            /// <summary>
            /// 0 to 65535 is the unsigned 16-bit range. 65536 would need a seventeenth bit.
            /// </summary>
            internal const long NUMBER_UINT_MIN = 0;
            internal const long NUMBER_UINT_MAX = 65535;

            #endregion

            #region INPUT_TYPE_DINT
            internal const string INPUT_TYPE_DINT = "DINT";
            internal const string INPUT_TYPE_NUMBER_DINT = "NUMBER_DINT";
            /// <summary>
            /// These are the limits of a signed 32-bit int. They are stored as long so that they
            /// compare directly with the UDINT bounds, which int cannot hold.
            /// </summary>
            internal const long NUMBER_DINT_MIN = -2147483648;
            internal const long NUMBER_DINT_MAX = 2147483647;
            #endregion

            #region INPUT_TYPE_DWORD

            internal const string INPUT_TYPE_DWORD = "DWORD";

            #endregion

            #region INPUT_TYPE_UDINT
            internal const string INPUT_TYPE_UDINT = "UDINT";
            internal const string INPUT_TYPE_NUMBER_UDINT = "NUMBER_UDINT";
            internal const long NUMBER_UDINT_MIN = 0;
            /// <summary>
            /// 4294967295 is 2^32 − 1, which exceeds int.MaxValue 2147483647 and so needs long. For
            /// example, 4294967296 is one past the limit.
            /// </summary>
            internal const long NUMBER_UDINT_MAX = 4294967295;

            #endregion

            #region INPUT_TYPE_NUMBER_LINT

            /// <summary>
            /// The NUMBER_ form of LINT has its own region, separate from LINT, and a much narrower
            /// range than LINT_MIN/LINT_MAX.
            /// </summary>
            internal const string INPUT_TYPE_NUMBER_LINT = "NUMBER_LINT";
            /// <summary>
            /// 9007199254740991 is 2^53 − 1, the largest integer a double holds exactly along with
            /// all smaller ones. For example, 9007199254740993 (2^53 + 1) has no exact double and
            /// rounds to 9007199254740992, so values kept within this bound survive a double
            /// conversion unchanged.
            /// </summary>
            internal const long NUMBER_LINT_MIN = -9007199254740991;
            internal const long NUMBER_LINT_MAX = 9007199254740991;
            #endregion

            #region INPUT_TYPE_NUMBER_ULINT

            internal const string INPUT_TYPE_NUMBER_ULINT = "NUMBER_ULINT";
            /// <summary>
            /// Shares NUMBER_LINT_MAX's 2^53 − 1 upper bound but starts at 0, so half the signed
            /// span is cut off rather than the range being doubled.
            /// </summary>
            internal const long NUMBER_ULINT_MIN = 0;
            internal const long NUMBER_ULINT_MAX = 9007199254740991;
            #endregion

            #region INPUT_TYPE_LINT

            internal const string INPUT_TYPE_LINT = "LINT";
            /// <summary>
            /// The full 64-bit long range, long.MinValue to long.MaxValue, far wider than the
            /// ±(2^53 − 1) of NUMBER_LINT. LINT has no NUMBER_ counterpart in INPUT_TYPE_TYPES.
            /// </summary>
            internal const long LINT_MIN = -9223372036854775808;
            internal const long LINT_MAX = 9223372036854775807;

            #endregion

            #region INPUT_TYPE_ULINT

            internal const string INPUT_TYPE_ULINT = "ULINT";
            /// <summary>
            /// The pair has mixed types: the minimum is long while the maximum is ulong. Code
            /// reading both must handle the two types separately, and a negative long cannot become
            /// a ulong without overflow.
            /// </summary>
            internal const long ULINT_MIN = 0;
            /// <summary>
            /// 18446744073709551615 is 2^64 − 1, ulong.MaxValue. It exceeds long.MaxValue
            /// 9223372036854775807, which is why this is the only ulong constant here.
            /// </summary>
            internal const ulong ULINT_MAX = 18446744073709551615;

            #endregion

            #region INPUT_TYPE_NUMBER_BOOLEAN

            internal const string INPUT_TYPE_NUMBER_BOOLEAN = "NUMBER_BOOLEAN";
            /// <summary>
            /// The numeric form of a boolean has exactly two allowed values, 0 and 1, so 2 is
            /// already out of range.
            /// </summary>
            internal const long NUMBER_BOOLEAN_MIN = 0;
            internal const long NUMBER_BOOLEAN_MAX = 1;
            #endregion

            /// <summary>
            /// Holds TEXT and every NUMBER_ name, but none of the plain names such as SINT or INT,
            /// and not BYTE, WORD, DWORD, LINT or ULINT. It is a static field rather than a const,
            /// initialised from the consts on first use of the class, so it holds their literal
            /// strings. Its order differs from declaration order: NUMBER_UREAL is last although its
            /// constants come second.
            /// </summary>
            internal static string[] INPUT_TYPE_TYPES = {
            INPUT_TYPE_TEXT,
            INPUT_TYPE_NUMBER_REAL,
            INPUT_TYPE_NUMBER_SINT,
            INPUT_TYPE_NUMBER_USINT,
            INPUT_TYPE_NUMBER_INT,
            INPUT_TYPE_NUMBER_UINT,
            INPUT_TYPE_NUMBER_DINT,
            INPUT_TYPE_NUMBER_UDINT,
            INPUT_TYPE_NUMBER_LINT,
            INPUT_TYPE_NUMBER_ULINT,
            INPUT_TYPE_NUMBER_BOOLEAN,
            INPUT_TYPE_NUMBER_UREAL
        };

            /// <summary>
            /// Holds the plain names: the eight sized integers from SINT to ULINT, plus BYTE, WORD
            /// and DWORD, which have no range constants. No name appears in both this array and
            /// INPUT_TYPE_TYPES. NUMBER_INT is only there and INT only here, so a type name found
            /// in one list is never found in the other.
            /// </summary>
            internal static string[] BIT_PICKER_INPUT_TYPE_TYPES = {
            INPUT_TYPE_SINT,
            INPUT_TYPE_USINT,
            INPUT_TYPE_INT,
            INPUT_TYPE_UINT,
            INPUT_TYPE_DINT,
            INPUT_TYPE_UDINT,
            INPUT_TYPE_LINT,
            INPUT_TYPE_ULINT,
            INPUT_TYPE_BYTE,
            INPUT_TYPE_WORD,
            INPUT_TYPE_DWORD
        };
        }

        #endregion

        #region DISPLAY_TYPE_CONFIGS

        /// <summary>
        /// Names of the number formats. DECIMAL, HEXADECIMAL, OCTAL and BINARY are radix 10, 16, 8
        /// and 2, so 255 reads as 255, FF, 377 and 11111111. ASCII is the fifth name.
        /// </summary>
        internal static class DISPLAY_TYPE_CONFIGS
        {
            #region DISPLAY_TYPE_DECIMAL

            internal const string DISPLAY_TYPE_DECIMAL = "DECIMAL";

            #endregion

            #region DISPLAY_TYPE_HEXADECIMAL

            internal const string DISPLAY_TYPE_HEXADECIMAL = "HEXADECIMAL";

            #endregion

            #region DISPLAY_TYPE_OCTAL

            internal const string DISPLAY_TYPE_OCTAL = "OCTAL";

            #endregion

            #region DISPLAY_TYPE_ASCII

            internal const string DISPLAY_TYPE_ASCII = "ASCII";

            #endregion

            #region DISPLAY_TYPE_BINARY

            internal const string DISPLAY_TYPE_BINARY = "BINARY";

            #endregion

            /// <summary>
            /// Every DISPLAY_TYPE constant above appears exactly once, in the order decimal,
            /// hexadecimal, octal, ASCII, binary. Like the input type arrays, it is a static field
            /// filled from the consts.
            /// </summary>
            internal static string[] BIT_PICKER_DISPLAY_TYPE = {
            DISPLAY_TYPE_DECIMAL,
            DISPLAY_TYPE_HEXADECIMAL,
            DISPLAY_TYPE_OCTAL,
            DISPLAY_TYPE_ASCII,
            DISPLAY_TYPE_BINARY
        };
        }

        #endregion

        #region ENUMS

        /// <summary>
        /// Only LEXER_SYMBOLS sets explicit values. The other enums count from 0 in declaration
        /// order, so inserting or moving a member renumbers every member after it, which matters
        /// wherever a value is cast to int or stored. Enum.Parse without ignoreCase accepts only
        /// the exact upper-case names, such as "LEFT" but not "Left".
        /// </summary>
        internal static class ENUMS
        {
            #region CONTROL_SCOPE

            /// <summary>
            /// Numbered VIEW 0, TABLE 1, STATIC_TABLE 2, INDEXED_GROUP 3, ACTION_BAR 4 and
            /// VIEW_HEADER 5. Several member names recur as element names elsewhere here, such as
            /// RA_UDC_TABLE, RA_UDC_STATIC_TABLE and IndexedGroup.
            /// </summary>
            internal enum CONTROL_SCOPE
            {
                VIEW,
                TABLE,
                STATIC_TABLE,
                INDEXED_GROUP,
                ACTION_BAR,
                VIEW_HEADER,
                NONE,
                GENERAL = VIEW
            }
            #endregion

            #region COMPONENTS_WITH_HEADER_TAG

            /// <summary>
            /// Two members only, ICON 0 and TABLE 1. A component kind not listed has no member
            /// here.
            /// </summary>
            internal enum COMPONENTS_WITH_HEADER_TAG
            {
                ICON,
                TABLE
            }
            #endregion

            #region VALUE_TYPE

            /// <summary>
            /// Numbered INT 0 to LONG 4. The range constants in INPUT_TYPE_CONFIGS are typed long
            /// and double, which LONG and DOUBLE name, but ULINT_MAX is ulong and no member names
            /// that type.
            /// </summary>
            internal enum VALUE_TYPE
            {
                INT,
                STRING,
                BOOLEAN,
                DOUBLE,
                LONG
            }
            #endregion

            #region WIZARD_TYPE

            /// <summary>
            /// ALWAYS_FINISH is 0 and LAST_STEP_FINISH is 1. The same member name, WIZARD_TYPE, is
            /// also used by XML_WIZARD for the string "WizardType", so references must say which
            /// class they mean.
            /// </summary>
            internal enum WIZARD_TYPE
            {
                ALWAYS_FINISH,
                LAST_STEP_FINISH
            }
            #endregion

            #region BUTTON_ACTION_SOURCE
            /// <summary>
            /// Numbered BUTTON 0, VIEW_SPECIAL_STATE 1 and INIT_VIEW 2. VIEW_SPECIAL_STATE shares
            /// its wording with the XML_VIEW_SPECIAL_STATES names further down.
            /// </summary>
            internal enum BUTTON_ACTION_SOURCE
            {
                BUTTON,
                VIEW_SPECIAL_STATE,
                INIT_VIEW,
                NONE,
                GLOBAL_DEFINITION = BUTTON,
                LOCAL = INIT_VIEW,
                LAYOUT_MESSAGE = VIEW_SPECIAL_STATE
            }
            #endregion

            #region LEXER_SYMBOLS

            /// <summary>
            /// The only enum with an explicit int base and explicit values. No member is 0, so
            /// default(LEXER_SYMBOLS) is 0 and matches none of them. An unset symbol therefore
            /// cannot be mistaken for EOL or any token.
            /// </summary>
            internal enum LEXER_SYMBOLS : int
            {
                /// <summary>
                /// -1 stands apart from the token numbers 1 to 6, so a test such as symbol &gt; 0
                /// separates real tokens from end of input.
                /// </summary>
                EOL = -1,
                /// <summary>
                /// LPAR and RPAR share names with EXPRESSION_PARTS.LEFT_BRACKET '(' and
                /// RIGHT_BRACKET ')'. NOT, AND and OR share names with NOT_OPERATOR, AND_OPERATOR
                /// and OR_OPERATOR. VARIABLE has no matching text constant.
                /// </summary>
                LPAR = 1,
                RPAR = 2,
                NOT = 3,
                AND = 4,
                OR = 5,
                VARIABLE = 6
            }
            #endregion

            #region Align

            /// <summary>
            /// Numbered LEFT 0, RIGHT 1, TOP 2, BOTTOM 3, mixing horizontal and vertical sides in
            /// one enum. There is no CENTER member, although GROUP_VERTICAL_POSITION_VALUES defines
            /// a CENTER string.
            /// </summary>
            internal enum Align
            {
                LEFT,
                RIGHT,
                TOP,
                BOTTOM
            }

            #endregion
        }

        #endregion

        #region GROUP_VERTICAL_POSITION_VALUES

        /// <summary>
        /// String values, not enum members, so they compare as text and only exact upper-case
        /// matches succeed. Only CENTER and BOTTOM exist, and each has a CSS class in VALUES:
        /// GROUP_VERTICAL_CENTER_CLASS and GROUP_VERTICAL_BOTTOM_CLASS.
        /// </summary>
        internal static class GROUP_VERTICAL_POSITION_VALUES
        {
            #region CENTER

            internal const string CENTER = "CENTER";

            #endregion

            #region BOTTOM

            internal const string BOTTOM = "BOTTOM";

            #endregion
        }

        #endregion

        #region VALUES

        /// <summary>
        /// Mixes CSS class names, keys, separators and layout numbers. Three member names here also
        /// exist in XML_CONTROL_ATTTRIBUTES with different casing: ROW_INDEX, CONDITION and
        /// HIGHLIGHT_CONTENT. The class prefix therefore decides which text a reference yields.
        /// </summary>
        internal static class VALUES
        {
            #region TRUE

            /// <summary>
            /// Upper case, so an ordinal comparison matches "TRUE" only; "true" or "True" compare
            /// unequal unless the comparison ignores case.
            /// </summary>
            internal const string TRUE = "TRUE";

            #endregion

            #region SECTION_CLASS

            /// <summary>
            /// SECTION_CLASS and SECTION_HEADER_CLASS are camel-case class names, and SECTION_MARK
            /// uses the raUdc prefix in lower camel case. SECTION_HEADER is an upper-case key in
            /// the style of VIEW_HEADER_TEXT and ROW_INDEX.
            /// </summary>
            internal const string SECTION_CLASS = "viewGroupBox";

            #endregion

            #region SECTION_MARK

            internal const string SECTION_MARK = "raUdcSection";

            #endregion

            #region SECTION_HEADER_CLASS

            internal const string SECTION_HEADER_CLASS = "sectionHeader";

            #endregion

            #region SECTION_HEADER

            internal const string SECTION_HEADER = "SECTION_HEADER";

            #endregion

            #region UNDERSCORE

            /// <summary>
            /// Separators are held as strings so they join with + or string.Join without
            /// conversion. For example, "a" + UNDERSCORE + "b" gives "a_b", and with DOT gives
            /// "a.b".
            /// </summary>
            internal const string UNDERSCORE = "_";

            #endregion

            #region DOT

            internal const string DOT = ".";

            #endregion

            #region MIN_COLS

            /// <summary>
            /// MIN_COLS 3 and MAX_COLS 12 bound a column count. DEFAULT_COL_WIDTH, 6, sits between
            /// them and is exactly half of MAX_COLS, so two default widths sum to 12.
            /// </summary>
            internal const int MIN_COLS = 3;

            #endregion

            #region MAX_COLS

            internal const int MAX_COLS = 12;

            #endregion

            #region DEFAULT_COL_WIDTH

            internal const int DEFAULT_COL_WIDTH = 6;

            #endregion

            #region NORMAL_MIN_COL_SIZE_PX

            /// <summary>
            /// Minimum column sizes in pixels. WIDE_MIN_COL_SIZE_PX, 65, is 15 px or 30% more than
            /// the normal 50.
            /// </summary>
            internal const int NORMAL_MIN_COL_SIZE_PX = 50;

            #endregion

            #region WIDE_MIN_COL_SIZE_PX

            internal const int WIDE_MIN_COL_SIZE_PX = 65;

            #endregion

            #region INDEX_GROUP

            /// <summary>
            /// "indexGroup" is lower camel case and differs in spelling from
            /// XML_ELEMENTS.INDEXED_GROUP "IndexedGroup", so the two never match each other as
            /// text.
            /// </summary>
            internal const string INDEX_GROUP = "indexGroup";

            #endregion

            #region CONST

            /// <summary>
            /// CONST and SYSTEM are all lower case, unlike most values here.
            /// </summary>
            internal const string CONST = "const";

            #endregion

            #region SYSTEM

            internal const string SYSTEM = "system";

            #endregion

            #region BACKEND_DIRTY_GROUP

            /// <summary>
            /// Starts and ends with an underscore, so placed between two parts it separates them
            /// without an extra UNDERSCORE. For example, "A" + BACKEND_DIRTY_GROUP + "1" gives
            /// "A_DIRTY_GROUP_1".
            /// </summary>
            internal const string BACKEND_DIRTY_GROUP = "_DIRTY_GROUP_";

            #endregion

            #region FLEX_BASIS

            /// <summary>
            /// Both flex-basis values carry their px unit, so they are complete CSS lengths. The
            /// action bar value, 200px, is twice the general 100px.
            /// </summary>
            internal const string FLEX_BASIS = "100px";

            #endregion

            #region FLEX_BASIS_ACTION_BAR

            internal const string FLEX_BASIS_ACTION_BAR = "200px";

            #endregion

            #region COMPONENT_BOX_CLASS

            internal const string COMPONENT_BOX_CLASS = "componentBox";

            #endregion

            #region SPACE

            /// <summary>
            /// Typed char rather than string, so they fit char-taking APIs such as Split, Trim or
            /// new string(c, n). For example, new string(SPACE, 4) gives four spaces and new
            /// string(TABULATOR, 2) two tabs.
            /// </summary>
            internal const char SPACE = ' ';

            #endregion

            #region TABULATOR

            internal const char TABULATOR = '\t';

            #endregion

            #region LEFT_CURLY_BRACKET

            /// <summary>
            /// Strings, not chars. Passed as arguments to string.Format they are inserted as they
            /// are, but written literally inside a format string or interpolated string a brace
            /// must be doubled to {{ or }}.
            /// </summary>
            internal const string LEFT_CURLY_BRACKET = "{";

            #endregion

            #region RIGHT_CURLY_BRACKET

            internal const string RIGHT_CURLY_BRACKET = "}";

            #endregion

            #region IF_ELSE

            /// <summary>
            /// Shares the RA_UDC_ prefix with the XML_CONTROL_ELEMENT_TYPES names but is not one of
            /// them.
            /// </summary>
            internal const string IF_ELSE = "RA_UDC_IF_ELSE";

            #endregion

            #region VIEW_HEADER_TEXT

            internal const string VIEW_HEADER_TEXT = "VIEW_HEADER_TEXT";

            #endregion

            #region ROW_INDEX

            /// <summary>
            /// Upper-case "ROW_INDEX", while XML_CONTROL_ATTTRIBUTES.ROW_INDEX is "RowIndex". The
            /// two never compare equal as text.
            /// </summary>
            internal const string ROW_INDEX = "ROW_INDEX";

            #endregion

            #region CONDITION

            /// <summary>
            /// Lower-case "condition". XML_CONTROL_ATTTRIBUTES, XML_VIEW_SPECIAL_STATES and
            /// XML_WIZARD all hold "Condition", and since XName matching is case-sensitive this
            /// value does not find those nodes.
            /// </summary>
            internal const string CONDITION = "condition";

            #endregion

            #region CUSTOM

            internal const string CUSTOM = "CUSTOM";

            #endregion

            #region TYPE_IPV4

            /// <summary>
            /// Mixed case "IPv4". An ordinal comparison with "IPV4" or "ipv4" fails.
            /// </summary>
            internal const string TYPE_IPV4 = "IPv4";

            #endregion

            #region HIGHLIGHT_CONTENT

            /// <summary>
            /// Kebab-case CSS class names, unlike the camel-case SECTION_CLASS and
            /// COMPONENT_BOX_CLASS. This HIGHLIGHT_CONTENT differs from
            /// XML_CONTROL_ATTTRIBUTES.HIGHLIGHT_CONTENT, which is "HighlightContent".
            /// </summary>
            internal const string HIGHLIGHT_CONTENT = "view-highlight-group";

            #endregion

            #region GROUP_VERTICAL_CENTER_CLASS

            internal const string GROUP_VERTICAL_CENTER_CLASS = "view-vertical-center-group";

            #endregion

            #region GROUP_VERTICAL_BOTTOM_CLASS

            internal const string GROUP_VERTICAL_BOTTOM_CLASS = "view-vertical-bottom-group";

            #endregion

            #region COMPLEX_VIEW_IMAGE_HEIGHT
            /// <summary>
            /// Height and width are both 16, so the image box is square.
            /// </summary>
            internal const int COMPLEX_VIEW_IMAGE_HEIGHT = 16;
            #endregion

            #region COMPLEX_VIEW_IMAGE_WIDTH
            internal const int COMPLEX_VIEW_IMAGE_WIDTH = 16;
            #endregion
        }

        #endregion

        #region EXPRESSION_PARTS

        /// <summary>
        /// In a condition such as NOT (A AND B), the brackets are single chars while the operators
        /// are whole upper-case words. A char comparison suits '(' and ')', but the words need
        /// string comparison, and an ordinal match of "and" against AND_OPERATOR fails.
        /// </summary>
        internal static class EXPRESSION_PARTS
        {
            #region LEFT_BRACKET

            internal const char LEFT_BRACKET = '(';

            #endregion

            #region RIGHT_BRACKET

            internal const char RIGHT_BRACKET = ')';

            #endregion

            #region OR_OPERATOR

            internal const string OR_OPERATOR = "OR";

            #endregion

            #region AND_OPERATOR

            internal const string AND_OPERATOR = "AND";

            #endregion

            #region NOT_OPERATOR

            internal const string NOT_OPERATOR = "NOT";

            #endregion
        }

        #endregion

        #region XML_COMPLEX_VIEW

        /// <summary>
        /// Element and attribute names of the complex view document, in PascalCase except the two
        /// HINT_MESSAGE_ keys at the end. PARAMETER_SETS, TYPE and VALUE hold the same text as
        /// members of XML_PARAMETER_SET and XML_CONTROL_ATTTRIBUTES.
        /// </summary>
        internal static class XML_COMPLEX_VIEW
        {
            #region COMPLEX_VIEW

            internal const string COMPLEX_VIEW = "ComplexView";

            #endregion

            #region COMPLEX_VIEW_TREES

            /// <summary>
            /// As with VIEWS/VIEW, PARAMETERS/PARAMETER, INCLUDES/INCLUDE and
            /// CONTEXT_MENUS/CONTEXT_MENU, the plural and singular names differ only by a trailing
            /// s. Swapping one for the other is easy to miss.
            /// </summary>
            internal const string COMPLEX_VIEW_TREES = "ComplexViewTrees";

            #endregion

            #region COMPLEX_VIEW_TREE

            internal const string COMPLEX_VIEW_TREE = "ComplexViewTree";

            #endregion

            #region DYNAMIC_CONTEXT_MENUS

            internal const string DYNAMIC_CONTEXT_MENUS = "DynamicContextMenus";

            #endregion

            #region VIEW

            internal const string VIEW = "View";

            #endregion

            #region VIEWS

            internal const string VIEWS = "Views";

            #endregion

            #region PARAMETERS

            internal const string PARAMETERS = "Parameters";

            #endregion

            #region PARAMETER

            internal const string PARAMETER = "Parameter";

            #endregion

            #region PARAMETER_SETS

            internal const string PARAMETER_SETS = "ParameterSets";

            #endregion

            #region Bindings

            /// <summary>
            /// This member's name is PascalCase rather than upper case, so it is referenced as
            /// XML_COMPLEX_VIEW.Bindings.
            /// </summary>
            internal const string Bindings = "Bindings";

            #endregion

            #region INCLUDES

            internal const string INCLUDES = "Includes";

            #endregion

            #region INCLUDE

            internal const string INCLUDE = "Include";

            #endregion

            #region DYNAMIC_CONTEXT_MENU

            internal const string DYNAMIC_CONTEXT_MENU = "DynamicContextMenu";

            #endregion

            #region CONTEXT_MENUS

            internal const string CONTEXT_MENUS = "ContextMenus";

            #endregion

            #region CONTEXT_MENU

            internal const string CONTEXT_MENU = "ContextMenu";

            #endregion

            #region CONTEXT_MENU_ITEM

            internal const string CONTEXT_MENU_ITEM = "ContextMenuItem";

            #endregion

            #region CONTEXT_MENU_SEPARATOR

            internal const string CONTEXT_MENU_SEPARATOR = "ContextMenuSeparator";

            #endregion

            #region SECTION

            internal const string SECTION = "Section";

            #endregion

            #region HINT_MESSAGE

            internal const string HINT_MESSAGE = "HintMessage";

            #endregion

            #region LABEL_ID

            /// <summary>
            /// Ends in upper-case "ID", as do XML_WIZARD's "ViewID" and "ButtonID".
            /// XML_CONTROL_ATTTRIBUTES.ICON_ID is "IconId", so the two spellings are not
            /// interchangeable in case-sensitive lookups.
            /// </summary>
            internal const string LABEL_ID = "LabelID";

            #endregion

            #region TYPE

            /// <summary>
            /// Same text, "Type", as XML_CONTROL_ATTTRIBUTES.TYPE, and VALUE below equals
            /// XML_CONTROL_ATTTRIBUTES.VALUE. Either member yields the same string.
            /// </summary>
            internal const string TYPE = "Type";

            #endregion

            #region GENERATED_COMPLEX_VIEW

            internal const string GENERATED_COMPLEX_VIEW = "GeneratedComplexView";

            #endregion

            #region DEFAULT_TREE

            internal const string DEFAULT_TREE = "DefaultTree";

            #endregion

            #region VALUE

            internal const string VALUE = "Value";

            #endregion

            #region ON_INNER_VIEW_READY

            internal const string ON_INNER_VIEW_READY = "OnInnerViewReady";

            #endregion

            #region CONTEXT_MENU_ID

            internal const string CONTEXT_MENU_ID = "ContextMenuID";

            #endregion

            #region EXPANDED

            internal const string EXPANDED = "Expanded";

            #endregion

            #region SHOW_LOADING_ON_SELECTION

            internal const string SHOW_LOADING_ON_SELECTION = "ShowLoadingOnSelection";
            
            #endregion

            #region HINT_MESSAGE_DISPLAY_TEXT

            /// <summary>
            /// HINT_MESSAGE_DISPLAY_TEXT and HINT_MESSAGE_ICON are upper-case keys, unlike the
            /// PascalCase HINT_MESSAGE "HintMessage" above.
            /// </summary>
            internal const string HINT_MESSAGE_DISPLAY_TEXT = "HINT_MESSAGE_DISPLAY_TEXT";
            
            #endregion

            #region HINT_MESSAGE_ICON

            internal const string HINT_MESSAGE_ICON = "HINT_MESSAGE_ICON";

            #endregion
        }

        #endregion

        #region XML_CONTROL_ATTTRIBUTES

        /// <summary>
        /// Names of control attributes, all PascalCase. Several member names differ from the text
        /// they hold: COLUMN_WIDTH_ID is "ColumnWidth", ROW_SPAN_INDEX is "RowSpanIndexes",
        /// MIN_EXPONENT_AS_NORMAL is "MinExponentShownAsNormal", MINTIME_VALUE is "MinTime" and
        /// ALLOWED_MULTIPLE is "AllowMultiple". Searching the XML for these means searching for the
        /// value.
        /// </summary>
        internal static class XML_CONTROL_ATTTRIBUTES
        {
            #region MAX_LINE_COUNT

            internal const string MAX_LINE_COUNT = "MaxLineCount";

            #endregion

            #region ACTIVITY_STATE

            internal const string ACTIVITY_STATE = "ActivityState";

            #endregion

            #region STATE_LIST

            internal const string STATE_LIST = "StateList";

            #endregion

            #region BLANK_WHEN_DISABLED

            internal const string BLANK_WHEN_DISABLED = "BlankWhenDisabled";

            #endregion

            #region CHECKED_VALUE

            internal const string CHECKED_VALUE = "CheckedValue";

            #endregion

            #region INDETERMINATE_FLAG

            internal const string INDETERMINATE_FLAG = "IndeterminateFlag";

            #endregion

            #region DIRTY_FLAG

            internal const string DIRTY_FLAG = "DirtyFlag";

            #endregion

            #region ICON_IN_FIRST_COLUMN

            internal const string ICON_IN_FIRST_COLUMN = "IconInFirstColumn";

            #endregion

            #region IMMEDIATE_COMMIT_ARROW_FLAG

            internal const string IMMEDIATE_COMMIT_ARROW_FLAG = "ImmediateCommitArrowFlag";

            #endregion

            #region TAB_ORDER

            internal const string TAB_ORDER = "TabOrder";

            #endregion

            #region FORCING_INDICATOR

            internal const string FORCING_INDICATOR = "ForcingIndicator";

            #endregion

            #region FORCING_INDICATOR_TOOLTIP

            internal const string FORCING_INDICATOR_TOOLTIP = "ForcingIndicatorTooltip";

            #endregion

            #region LABEL

            internal const string LABEL = "Label";

            #endregion

            #region REQUIRED

            internal const string REQUIRED = "Required";

            #endregion

            #region UNIT

            internal const string UNIT = "Unit";

            #endregion

            #region UNIT_POSITION

            internal const string UNIT_POSITION = "UnitPosition";

            #endregion

            #region IS_UNIT_SECONDARY_TEXT

            internal const string IS_UNIT_SECONDARY_TEXT = "IsUnitSecondaryText";

            #endregion

            #region LIST_ITEMS

            internal const string LIST_ITEMS = "ListItems";

            #endregion

            #region DROPDOWN_ITEMS

            internal const string DROPDOWN_ITEMS = "DropdownItems";

            #endregion

            #region SELECTED_ITEM

            internal const string SELECTED_ITEM = "SelectedItem";

            #endregion

            #region BUTTON_ACTION

            internal const string BUTTON_ACTION = "ButtonAction";

            #endregion

            #region ADDRESS_TYPE

            internal const string ADDRESS_TYPE = "AddressType";

            #endregion

            #region ADDRESS

            internal const string ADDRESS = "Address";

            #endregion

            #region ICON_TEXT

            internal const string ICON_TEXT = "IconText";

            #endregion

            #region ICON_TYPE

            internal const string ICON_TYPE = "IconType";

            #endregion

            #region ICON_SIZE

            internal const string ICON_SIZE = "IconSize";

            #endregion

            #region TEXT_TYPE

            internal const string TEXT_TYPE = "TextType";

            #endregion

            #region ICON_POSITION

            internal const string ICON_POSITION = "IconPosition";
            
            #endregion

            #region ICON_VERTICAL_POSITION

            internal const string ICON_VERTICAL_POSITION = "IconVerticalPosition";

            #endregion

            #region IMAGE_SOURCE

            internal const string IMAGE_SOURCE = "ImageSource";

            #endregion

            #region DIRTY_GROUP_ID

            internal const string DIRTY_GROUP_ID = "DirtyGroupID";

            #endregion

            #region HIGHLIGHT_CONTENT

            internal const string HIGHLIGHT_CONTENT = "HighlightContent";

            #endregion

            #region GROUP_VERTICAL_POSITION

            internal const string GROUP_VERTICAL_POSITION = "GroupVerticalPosition";

            #endregion

            #region ACTION

            internal const string ACTION = "Action";

            #endregion

            #region ACTIONS

            internal const string ACTIONS = "Actions";

            #endregion

            #region VALUE

            internal const string VALUE = "Value";

            #endregion

            #region RUN_ON_RESULT

            internal const string RUN_ON_RESULT = "RunOnResult";

            #endregion

            #region BUTTON_TEXT

            internal const string BUTTON_TEXT = "ButtonText";

            #endregion

            #region ICON

            internal const string ICON = "Icon";

            #endregion

            #region DEFAULT_ACTION

            internal const string DEFAULT_ACTION = "DefaultAction";

            #endregion

            #region BUTTON_TYPE

            internal const string BUTTON_TYPE = "ButtonType";

            #endregion

            #region BIT_PICKER_VALUE

            internal const string BIT_PICKER_VALUE = "BitPickerValue";

            #endregion

            #region INPUT_VALUE

            internal const string INPUT_VALUE = "InputValue";

            #endregion

            #region INPUT_TYPE

            /// <summary>
            /// Holds the attribute name "InputType". It is distinct from the INPUT_TYPE_CONFIGS
            /// class, whose members are type names such as NUMBER_INT.
            /// </summary>
            internal const string INPUT_TYPE = "InputType";

            #endregion

            #region PASTE_DISABLED

            internal const string PASTE_DISABLED = "PasteDisabled";

            #endregion

            #region DECIMAL_PLACES

            /// <summary>
            /// DECIMAL_PLACES, MIN_DECIMAL_PLACES and MAX_DECIMAL_PLACES are three separate names.
            /// Reading one does not read the others.
            /// </summary>
            internal const string DECIMAL_PLACES = "DecimalPlaces";

            #endregion

            #region MIN_DECIMAL_PLACES

            internal const string MIN_DECIMAL_PLACES = "MinDecimalPlaces";

            #endregion

            #region MAX_DECIMAL_PLACES

            internal const string MAX_DECIMAL_PLACES = "MaxDecimalPlaces";

            #endregion

            #region INPUT_VALUE_ALIGN

            internal const string INPUT_VALUE_ALIGN = "InputValueAlign";

            #endregion

            #region DISPLAY_TYPE

            /// <summary>
            /// Holds the attribute name "DisplayType". It is distinct from DISPLAY_TYPE_CONFIGS,
            /// whose members are DECIMAL, HEXADECIMAL and the other format names.
            /// </summary>
            internal const string DISPLAY_TYPE = "DisplayType";

            #endregion

            #region UNDERSCORE_ON_SPACE

            internal const string UNDERSCORE_ON_SPACE = "UnderscoreOnSpace";

            #endregion

            #region MINIMUM

            internal const string MINIMUM = "Minimum";

            #endregion

            #region MAXIMUM

            internal const string MAXIMUM = "Maximum";

            #endregion

            #region INVALID_IP_ADDRESSES

            internal const string INVALID_IP_ADDRESSES = "InvalidIpAddresses";

            #endregion

            #region IP_ADDRESS_VALUE

            internal const string IP_ADDRESS_VALUE = "IpAddressValue";

            #endregion

            #region MULTILINE_TEXT_INPUT_VALUE

            internal const string MULTILINE_TEXT_INPUT_VALUE = "MultilineTextInputValue";

            #endregion

            #region WRAP_FLAG

            internal const string WRAP_FLAG = "WrapFlag";

            #endregion

            #region ROWS

            internal const string ROWS = "Rows";

            #endregion

            #region MAXIMUM_LENGTH

            internal const string MAXIMUM_LENGTH = "MaximumLength";

            #endregion

            #region ALLOWED_RANGE

            internal const string ALLOWED_RANGE = "AllowedRange";

            #endregion

            #region ALLOWED_PRIVATE_IPADDRESS_RANGE

            internal const string ALLOWED_PRIVATE_IPADDRESS_RANGE = "AllowedPrivateIPAddressRange";

            #endregion

            #region RADIO_BUTTON_ITEMS

            internal const string RADIO_BUTTON_ITEMS = "RadioButtonItems";
            #endregion

            #region SELECTED_OPTION

            internal const string SELECTED_OPTION = "SelectedOption";
            #endregion

            #region ITEMS_PER_COLUMN

            internal const string ITEMS_PER_COLUMN = "ItemsPerColumn";
            #endregion

            #region SELECTED_MAJOR_REVISION

            /// <summary>
            /// The major and minor revision names are not symmetric. The major side uses
            /// "SelectedMajorRevision" and "MajorRevisionsList", while the minor side uses
            /// "SelectedMinorRevision", "RevisionsList" and "MinorRevision".
            /// </summary>
            internal const string SELECTED_MAJOR_REVISION = "SelectedMajorRevision";
            #endregion

            #region MAJOR_REVISIONS_LIST

            internal const string MAJOR_REVISIONS_LIST = "MajorRevisionsList";

            #endregion

            #region SELECTED_MINOR_REVISION

            internal const string SELECTED_MINOR_REVISION = "SelectedMinorRevision";
            #endregion

            #region REVISIONS_LIST

            internal const string REVISIONS_LIST = "RevisionsList";

            #endregion

            #region MINOR_REVISION

            internal const string MINOR_REVISION = "MinorRevision";

            #endregion

            #region MAJOR_REVISION_DISABLED

            internal const string MAJOR_REVISION_DISABLED = "MajorRevisionDisabled";

            #endregion

            #region MINOR_REVISION_DISABLED

            internal const string MINOR_REVISION_DISABLED = "MinorRevisionDisabled";
            #endregion

            #region STEP_VALUE
            internal const string STEP_VALUE = "StepValue";

            #endregion

            #region DISABLE_INPUT_FIELD_FLAG
            internal const string DISABLE_INPUT_FIELD_FLAG = "DisableInputFieldFlag";

            #endregion

            #region FIXED_DECIMAL_POINT_DIGIT
            internal const string FIXED_DECIMAL_POINT_DIGIT = "FixedDecimalPointDigit";

            #endregion

            #region NUMBER_PADDING
            internal const string NUMBER_PADDING = "NumberPadding";

            #endregion

            #region SHOW_RANGE_HINT
            internal const string SHOW_RANGE_HINT = "ShowRangeHint";
            #endregion

            #region DISPLAY_TEXT
            internal const string DISPLAY_TEXT = "DisplayText";

            #endregion

            #region LABEL_POSITION

            internal const string LABEL_POSITION = "LabelPosition";

            #endregion

            #region DISPLAY_TEXT_ALIGN

            internal const string DISPLAY_TEXT_ALIGN = "DisplayTextAlign";

            #endregion

            #region LABEL_SPACE_SIZE

            internal const string LABEL_SPACE_SIZE = "LabelSpaceSize";

            #endregion

            #region ALLOW_MULTILINE

            internal const string ALLOW_MULTILINE = "AllowMultiline";

            #endregion

            #region DISABLE_TRUNCATE

            internal const string DISABLE_TRUNCATE = "DisableTruncate";

            #endregion

            #region CONTENT

            internal const string CONTENT = "Content";

            #endregion

            #region INDEX_COLUMN

            internal const string INDEX_COLUMN = "IndexColumn";

            #endregion

            #region PINNED_COLUMNS

            internal const string PINNED_COLUMNS = "PinnedColumns";

            #endregion

            #region TABLE_DATA

            internal const string TABLE_DATA = "TableData";

            #endregion

            #region TABLE_LAYOUT

            internal const string TABLE_LAYOUT = "TableLayout";

            #endregion

            #region TABLE_ACTION_BAR

            /// <summary>
            /// Holds "RaUdcActionBar", the same text as XML_ELEMENTS.ACTION_BAR_COMPONENT. It
            /// differs from XML_ELEMENTS.ACTION_BAR "ActionBar" and from
            /// XML_CONTROL_ELEMENT_TYPES.ACTION_BAR "RA_UDC_ACTION_BAR".
            /// </summary>
            internal const string TABLE_ACTION_BAR = "RaUdcActionBar";

            #endregion

            #region TOP_ALIGN

            internal const string TOP_ALIGN = "TopAlign";

            #endregion

            #region ACTION_BAR_BUTTON

            /// <summary>
            /// ACTION_BAR_BUTTON and ACTION_BAR_BUTTONS hold the same text as the like-named
            /// members of XML_ELEMENTS.
            /// </summary>
            internal const string ACTION_BAR_BUTTON = "ActionBarButton";

            #endregion

            #region ACTION_BAR_BUTTONS

            internal const string ACTION_BAR_BUTTONS = "ActionBarButtons";

            #endregion

            #region CLICK_ACTIONS

            internal const string CLICK_ACTIONS = "ClickActions";

            #endregion

            #region STATIC_TABLE_LAYOUT

            internal const string STATIC_TABLE_LAYOUT = "StaticTableLayout";

            #endregion

            # region ROW_INDEX
            /// <summary>
            /// "RowIndex" in PascalCase, unlike VALUES.ROW_INDEX "ROW_INDEX".
            /// </summary>
            internal const string ROW_INDEX = "RowIndex";

            #endregion

            #region COLUMN

            internal const string COLUMN = "Column";

            #endregion

            #region TITLE

            internal const string TITLE = "Title";

            #endregion

            #region COLOR

            internal const string COLOR = "Color";

            #endregion

            #region NAME

            internal const string NAME = "Name";

            #endregion

            #region TYPE

            internal const string TYPE = "Type";

            #endregion

            #region MAX_WIDTH

            internal const string MAX_WIDTH = "MaxWidth";

            #endregion

            #region ICON_ID

            /// <summary>
            /// Ends in "Id" with a lower-case d, unlike LabelID, ViewID and ButtonID, so an ordinal
            /// match between the two spellings fails.
            /// </summary>
            internal const string ICON_ID = "IconId";

            #endregion

            #region TOOLTIP_MAX_WIDTH

            internal const string TOOLTIP_MAX_WIDTH = "TooltipMaxWidth";

            #endregion

            #region MAX_HEIGHT

            internal const string MAX_HEIGHT = "MaxHeight";

            #endregion

            #region ID

            internal const string ID = "ID";

            #endregion

            #region COL_SPAN

            internal const string COL_SPAN = "ColSpan";

            #endregion

            #region FULL_HEIGHT

            internal const string FULL_HEIGHT = "FullHeight";

            #endregion

            #region STYLE

            internal const string STYLE = "Style";

            #endregion

            #region COLUMN_WIDTH_ID

            /// <summary>
            /// The member name ends in _ID, but the text is just "ColumnWidth"; COLUMN_COUNT_ID
            /// below is likewise "ColumnCount".
            /// </summary>
            internal const string COLUMN_WIDTH_ID = "ColumnWidth";

            #endregion

            #region COLUMN_COUNT_ID

            internal const string COLUMN_COUNT_ID = "ColumnCount";

            #endregion

            #region IS_DYNAMIC

            internal const string IS_DYNAMIC = "IsDynamic";

            #endregion

            #region EMPTY_GROUP_TEXT

            internal const string EMPTY_GROUP_TEXT = "EmptyGroupText";

            #endregion

            #region IS_SECTION

            internal const string IS_SECTION = "IsSection";

            #endregion

            #region WIDTH

            internal const string WIDTH = "Width";

            #endregion

            #region ROW_SPAN_INDEX

            /// <summary>
            /// Singular member name, plural text "RowSpanIndexes".
            /// </summary>
            internal const string ROW_SPAN_INDEX = "RowSpanIndexes";

            #endregion

            #region SHOW_TREE_DATA

            internal const string SHOW_TREE_DATA = "ShowTreeData";

            #endregion

            #region GROUP_DEFAULT_COLLAPSED

            internal const string GROUP_DEFAULT_COLLAPSED = "GroupDefaultCollapsed";

            #endregion

            #region HEADER_CHECKBOX

            internal const string HEADER_CHECKBOX = "HeaderCheckbox";

            #endregion

            #region IS_VISIBLE

            /// <summary>
            /// Same text as XML_LAYOUT.IS_VISIBLE, so either member yields "IsVisible".
            /// </summary>
            internal const string IS_VISIBLE = "IsVisible";

            #endregion

            #region SORTABLE

            internal const string SORTABLE = "Sortable";

            #endregion

            #region IGNORE_DIRTY_STATE

            internal const string IGNORE_DIRTY_STATE = "IgnoreDirtyState";

            #endregion

            #region HIDE_SORT_ICONS

            internal const string HIDE_SORT_ICONS = "HideSortIcons";

            #endregion

            #region COMPUTE_MAXIMUM_LENGTH

            internal const string COMPUTE_MAXIMUM_LENGTH = "ComputeMaximumLength";

            #endregion

            #region CONDITION

            /// <summary>
            /// "Condition" with a capital C, matching XML_VIEW_SPECIAL_STATES.CONDITION and
            /// XML_WIZARD.CONDITION but not VALUES.CONDITION "condition".
            /// </summary>
            internal const string CONDITION = "Condition";

            #endregion

            #region CLOSE_MODAL_BUTTON

            internal const string CLOSE_MODAL_BUTTON = "CloseModalButton";

            #endregion

            #region MIN_EXPONENT_AS_NORMAL

            /// <summary>
            /// The text includes "Shown", which the member name leaves out, as does
            /// MAX_EXPONENT_AS_NORMAL.
            /// </summary>
            internal const string MIN_EXPONENT_AS_NORMAL = "MinExponentShownAsNormal";

            #endregion

            #region MAX_EXPONENT_AS_NORMAL

            internal const string MAX_EXPONENT_AS_NORMAL = "MaxExponentShownAsNormal";

            #endregion

            #region ALLOWED_CHARACTERS

            internal const string ALLOWED_CHARACTERS = "AllowedCharacters";

            #endregion

            #region ADDRESS_TYPE_DISABLED

            internal const string ADDRESS_TYPE_DISABLED = "AddressTypeDisabled";

            #endregion

            #region HOST_NAME_HIDDEN

            internal const string HOST_NAME_HIDDEN = "HostNameHidden";

            #endregion

            #region IP_ADDRESS_HIDDEN

            internal const string IP_ADDRESS_HIDDEN = "IpAddressHidden";

            #endregion

            #region PRIVATE_NETWORK_HIDDEN

            internal const string PRIVATE_NETWORK_HIDDEN = "PrivateNetworkHidden";

            #endregion

            #region MIN_HEIGHT

            internal const string MIN_HEIGHT = "MinHeight";

            #endregion

            #region ROW_SELECTION

            internal const string ROW_SELECTION = "RowSelection";

            #endregion

            #region MIN_WIDTH

            internal const string MIN_WIDTH = "MinWidth";

            #endregion

            #region DYNAMIC_ROW_HEIGHT

            internal const string DYNAMIC_ROW_HEIGHT = "DynamicRowHeight";

            #endregion

            #region MAX_UNIT_WIDTH

            internal const string MAX_UNIT_WIDTH = "MaxUnitWidth";

            #endregion

            #region HORIZONTAL_ALIGN

            internal const string HORIZONTAL_ALIGN = "HorizontalAlign";

            #endregion

            #region IS_PASSWORD

            internal const string IS_PASSWORD = "IsPassword";

            #endregion

            #region ROW_SELECTION_TYPE

            internal const string ROW_SELECTION_TYPE = "RowSelectionType";

            #endregion

            #region SKIP_DIRTY_CHECK_ON_UPDATE

            internal const string SKIP_DIRTY_CHECK_ON_UPDATE = "SkipDirtyCheckOnUpdate";

            #endregion

            #region COMPACT_MODE

            internal const string COMPACT_MODE = "CompactMode";

            #endregion

            #region FILL_PARENT
            internal const string FILL_PARENT = "FillParent";

            #endregion

            #region TIME_VALUE

            internal const string TIME_VALUE = "TimeValue";

            #endregion

            #region MINTIME_VALUE

            /// <summary>
            /// The member names carry _VALUE, but the text is only "MinTime" and "MaxTime". Unlike
            /// TIME_VALUE "TimeValue", no "Value" suffix is present.
            /// </summary>
            internal const string MINTIME_VALUE = "MinTime";

            #endregion
            
            #region MAXTIME_VALUE

            internal const string MAXTIME_VALUE = "MaxTime";

            #endregion

            #region ENABLE_MILLISECONDS

            internal const string ENABLE_MILLISECONDS = "EnableMilliseconds";

            #endregion

            #region ROWS_SELECTED_INDEX

            internal const string ROWS_SELECTED_INDEX = "RowsSelectedIndex";

            #endregion

            #region CELL_COMPONENT_TOOLTIP

            internal const string CELL_COMPONENT_TOOLTIP = "CellComponentTooltip";

            #endregion

            #region HIDE_LABELS

            internal const string HIDE_LABELS = "HideLabels";

            #endregion

            #region DISABLE_TOOLTIPS

            internal const string DISABLE_TOOLTIPS = "DisableTooltips";
            #endregion

            #region DISABLE_ACCELERATOR_KEYS

            internal const string DISABLE_ACCELERATOR_KEYS = "DisableAcceleratorKeys";
            #endregion

            #region BUTTON_ALIGNMENT_GROUP

            internal const string BUTTON_ALIGNMENT_GROUP = "ButtonAlignmentGroup";
            
            #endregion

            #region TOOLTIP
            internal const string TOOLTIP = "Tooltip";

            #endregion

            #region TOOLTIP_TEXT
            internal const string TOOLTIP_TEXT = "TooltipText";

            #endregion

            #region DISABLED
            /// <summary>
            /// "Disabled" is also held by XML_LAYOUT.DISABLED and XML_WIZARD.DISABLED.
            /// </summary>
            internal const string DISABLED = "Disabled";

            #endregion

            #region TAB_INDEX

            internal const string TAB_INDEX = "TabIndex";

            #endregion

            #region DATE_VALUE

            internal const string DATE_VALUE = "DateValue";

            #endregion

            #region MIN_DATE

            internal const string MIN_DATE = "MinDate";

            #endregion

            #region MAX_DATE

            internal const string MAX_DATE = "MaxDate";

            #endregion

            #region DISPLAY_FORMAT

            internal const string DISPLAY_FORMAT = "DisplayFormat";

            #endregion

            #region BADGE_VALUE

            /// <summary>
            /// BADGE_VALUE to BADGE_CAP form a set of six names that all start with "Badge".
            /// </summary>
            internal const string BADGE_VALUE = "BadgeValue";

            #endregion

            #region BADGE_TOOLTIP_TEXT

            internal const string BADGE_TOOLTIP_TEXT = "BadgeTooltipText";

            #endregion

            #region BADGE_SIZE

            internal const string BADGE_SIZE = "BadgeSize";

            #endregion

            #region BADGE_COLOR

            internal const string BADGE_COLOR = "BadgeColor";

            #endregion

            #region BADGE_POSITION

            internal const string BADGE_POSITION = "BadgePosition";

            #endregion

            #region BADGE_CAP

            internal const string BADGE_CAP = "BadgeCap";

            #endregion

            #region LEFT_ITEMS

            internal const string LEFT_ITEMS = "LeftItems";

            #endregion

            #region RIGHT_ITEMS

            internal const string RIGHT_ITEMS = "RightItems";

            #endregion

            #region LEFT_LABEL

            internal const string LEFT_LABEL = "LeftLabel";

            #endregion

            #region RIGHT_LABEL

            internal const string RIGHT_LABEL = "RightLabel";

            #endregion

            #region CONTEXT_MENU_ITEMS

            internal const string CONTEXT_MENU_ITEMS = "ContextMenuItems";

            #endregion

            #region SELECTED_CONTEXT_MENU_ITEM

            internal const string SELECTED_CONTEXT_MENU_ITEM = "SelectedContextMenuItem";

            #endregion

            #region ADD_BUTTON_DISABLED

            /// <summary>
            /// ADD_, REMOVE_, UP_ and DOWN_BUTTON_DISABLED are four independent names, one for each
            /// button.
            /// </summary>
            internal const string ADD_BUTTON_DISABLED = "AddButtonDisabled";

            #endregion

            #region REMOVE_BUTTON_DISABLED

            internal const string REMOVE_BUTTON_DISABLED = "RemoveButtonDisabled";

            #endregion

            #region UP_BUTTON_DISABLED

            internal const string UP_BUTTON_DISABLED = "UpButtonDisabled";

            #endregion

            #region DOWN_BUTTON_DISABLED

            internal const string DOWN_BUTTON_DISABLED = "DownButtonDisabled";

            #endregion

            #region MAX_RIGHT_ITEMS_COUNT

            internal const string MAX_RIGHT_ITEMS_COUNT = "MaxRightItemsCount";

            #endregion

            #region LIST_HEIGHT

            internal const string LIST_HEIGHT = "ListHeight";

            #endregion

            #region LIST_WIDTH

            internal const string LIST_WIDTH = "ListWidth";

            #endregion

            #region FUNCTIONAL_GROUP_VALUE

            internal const string FUNCTIONAL_GROUP_VALUE = "FunctionalGroupValue";

            #endregion

            #region FUNCTIONAL_GROUP_ITEMS

            internal const string FUNCTIONAL_GROUP_ITEMS = "FunctionalGroupItems";

            #endregion

            #region IS_SHOW_PROGRESS_DIALOG

            internal const string IS_SHOW_PROGRESS_DIALOG = "IsShowProgressDialog";

            #endregion

            #region PROGRESS_BAR_TITLE

            internal const string PROGRESS_BAR_TITLE = "ProgressBarTitle";

            #endregion

            #region PROGRESS_BAR_MESSAGE

            internal const string PROGRESS_BAR_MESSAGE = "ProgressBarMessage";

            #endregion

            #region REGEX_FOR_INPUT
            internal const string REGEX_FOR_INPUT = "RegexForInput";

            #endregion

            #region USE_SELECTED_VALUE
            internal const string USE_SELECTED_VALUE = "UseSelectedValue";

            #endregion

            #region ALLOWED_MULTIPLE
            /// <summary>
            /// The member says ALLOWED but the text is "AllowMultiple".
            /// </summary>
            internal const string ALLOWED_MULTIPLE = "AllowMultiple";

            #endregion

            #region IS_IMMEDIATE_UPDATE
            internal const string IS_IMMEDIATE_UPDATE = "IsImmediateUpdate";

            #endregion
        }

        #endregion

        #region XML_CONTROL_ELEMENT_TYPES

        /// <summary>
        /// Upper-case RA_UDC_ type names. For every member, XML_ELEMENTS has one of the same name,
        /// mostly holding the RaUdc camel-case form: DROPDOWN is "RA_UDC_DROPDOWN" here and
        /// "RaUdcDropdown" there. ACTION_BAR is the exception, noted on that member.
        /// </summary>
        internal static class XML_CONTROL_ELEMENT_TYPES
        {
            #region STATIC_TEXT

            internal const string STATIC_TEXT = "RA_UDC_STATIC_TEXT";
            #endregion

            #region CHECKBOX

            internal const string CHECKBOX = "RA_UDC_CHECKBOX";

            #endregion

            #region INPUT

            internal const string INPUT = "RA_UDC_INPUT";

            #endregion

            #region REVISION

            internal const string REVISION = "RA_UDC_REVISION";

            #endregion

            #region ACTIVITY_STATUS

            internal const string ACTIVITY_STATUS = "RA_UDC_ACTIVITY_STATUS";

            #endregion

            #region DROPDOWN

            internal const string DROPDOWN = "RA_UDC_DROPDOWN";

            #endregion

            #region ETHERNET_ADDRESS

            internal const string ETHERNET_ADDRESS = "RA_UDC_ETHERNET_ADDRESS";

            #endregion

            #region ICON

            internal const string ICON = "RA_UDC_ICON";

            #endregion

            #region ACTIONBAR

            /// <summary>
            /// XML_ELEMENTS.ACTION_BAR is "ActionBar", not "RaUdcActionBar"; the RaUdc form sits
            /// under XML_ELEMENTS.ACTION_BAR_COMPONENT and
            /// XML_CONTROL_ATTTRIBUTES.TABLE_ACTION_BAR.
            /// </summary>
            internal const string ACTION_BAR = "RA_UDC_ACTION_BAR";

            #endregion

            #region IMAGE

            internal const string IMAGE = "RA_UDC_IMAGE";

            #endregion

            #region IP_ADDRESS

            internal const string IP_ADDRESS = "RA_UDC_IP_ADDRESS";

            #endregion

            #region MULTI_DROPDOWN

            internal const string MULTI_DROPDOWN = "RA_UDC_MULTI_DROPDOWN";

            #endregion

            #region PRIVATE_IP_ADDRESS

            internal const string PRIVATE_IP_ADDRESS = "RA_UDC_PRIVATE_IP_ADDRESS";

            #endregion

            #region MULTILINE_TEXT_INPUT

            internal const string MULTILINE_TEXT_INPUT = "RA_UDC_MULTILINE_TEXT_INPUT";

            #endregion

            #region RADIO_BUTTONS

            internal const string RADIO_BUTTONS = "RA_UDC_RADIO_BUTTONS";

            #endregion

            #region SPINNER

            internal const string SPINNER = "RA_UDC_SPINNER";

            #endregion

            #region STATIC_TEXT_AREA

            internal const string STATIC_TEXT_AREA = "RA_UDC_STATIC_TEXT_AREA";

            #endregion

            #region TABLE

            internal const string TABLE = "RA_UDC_TABLE";

            #endregion

            #region STATIC_TABLE

            internal const string STATIC_TABLE = "RA_UDC_STATIC_TABLE";

            #endregion

            #region BUTTON

            internal const string BUTTON = "RA_UDC_BUTTON";

            #endregion

            #region DATE_PICKER

            internal const string DATE_PICKER = "RA_UDC_DATE_PICKER";

            #endregion

            #region TIME_PICKER

            internal const string TIME_PICKER = "RA_UDC_TIME_PICKER";

            #endregion

            #region TRANSFER_LIST

            internal const string TRANSFER_LIST = "RA_UDC_TRANSFER_LIST";

            #endregion

            #region FUNCTIONAL_GROUP
            internal const string FUNCTIONAL_GROUP = "RA_UDC_FUNCTIONAL_GROUP";

            #endregion

            #region BIT_PICKER
            internal const string BIT_PICKER = "RA_UDC_BIT_PICKER";

            #endregion

            #region MULTI_SELECT_EDITABLE_DROPDOWN
            /// <summary>
            /// The longest name here. Its camel-case partner is
            /// XML_ELEMENTS.MULTI_SELECT_EDITABLE_DROPDOWN "RaUdcMultiSelectEditableDropdown".
            /// </summary>
            internal const string MULTI_SELECT_EDITABLE_DROPDOWN = "RA_UDC_MULTI_SELECT_EDITABLE_DROPDOWN";

            #endregion
        }

        #endregion

        #region XML_ELEMENTS

        /// <summary>
        /// Element names: the RaUdc component names that parallel XML_CONTROL_ELEMENT_TYPES, plus
        /// structural names such as Config, Section, Container, Header, Body and the action bar
        /// elements.
        /// </summary>
        internal static class XML_ELEMENTS
        {
            #region DISPLAY_TEXTS

            internal const string DISPLAY_TEXTS = "DisplayTexts";

            #endregion

            #region TABLE_HEADER

            /// <summary>
            /// TABLE_HEADER and HEADER both hold "Header", so they are interchangeable as text.
            /// </summary>
            internal const string TABLE_HEADER = "Header";

            #endregion

            #region HEADER_ICON

            /// <summary>
            /// "Icon" is the same text as XML_CONTROL_ATTTRIBUTES.ICON.
            /// </summary>
            internal const string HEADER_ICON = "Icon";

            #endregion

            #region DISPLAY_TEXT

            internal const string DISPLAY_TEXT = "DisplayText";

            #endregion

            #region STATE_LIST

            /// <summary>
            /// Same text as XML_CONTROL_ATTTRIBUTES.STATE_LIST. STATE below equals
            /// XML_VIEW_SPECIAL_STATES.STATE.
            /// </summary>
            internal const string STATE_LIST = "StateList";

            #endregion

            #region STATE

            internal const string STATE = "State";

            #endregion

            #region GROUP

            internal const string GROUP = "Group";

            #endregion

            #region STATIC_TEXT

            internal const string STATIC_TEXT = "RaUdcStaticText";

            #endregion

            #region BIT_PICKER

            internal const string BIT_PICKER = "RaUdcBitPicker";

            #endregion

            #region BUTTON

            internal const string BUTTON = "RaUdcButton";

            #endregion

            #region CHECKBOX

            internal const string CHECKBOX = "RaUdcCheckbox";

            #endregion

            #region INPUT

            internal const string INPUT = "RaUdcInput";

            #endregion

            #region REVISION

            internal const string REVISION = "RaUdcRevision";

            #endregion

            #region ACTIVITY_STATUS

            internal const string ACTIVITY_STATUS = "RaUdcActivityStatus";

            #endregion

            #region DATE_PICKER

            internal const string DATE_PICKER = "RaUdcDatePicker";

            #endregion

            #region DROPDOWN

            internal const string DROPDOWN = "RaUdcDropdown";

            #endregion

            #region ETHERNET_ADDRESS

            internal const string ETHERNET_ADDRESS = "RaUdcEthernetAddress";

            #endregion

            #region ICON

            internal const string ICON = "RaUdcIcon";

            #endregion

            #region ACTION_BAR_COMPONENT

            internal const string ACTION_BAR_COMPONENT = "RaUdcActionBar";

            #endregion

            #region IMAGE

            internal const string IMAGE = "RaUdcImage";

            #endregion

            #region IP_ADDRESS

            internal const string IP_ADDRESS = "RaUdcIpAddress";

            #endregion

            #region MULTI_DROPDOWN

            internal const string MULTI_DROPDOWN = "RaUdcMultiDropdown";

            #endregion

            #region MULTILINE_TEXT_INPUT

            internal const string MULTILINE_TEXT_INPUT = "RaUdcMultilineTextInput";

            #endregion

            #region PRIVATE_IP_ADDRESS

            internal const string PRIVATE_IP_ADDRESS = "RaUdcPrivateIpAddress";

            #endregion

            #region RADIO_BUTTONS

            internal const string RADIO_BUTTONS = "RaUdcRadioButtons";

            #endregion

            #region SPINNER

            internal const string SPINNER = "RaUdcSpinner";

            #endregion

            #region STATIC_TEXT_AREA

            internal const string STATIC_TEXT_AREA = "RaUdcStaticTextArea";

            #endregion

            #region TABLE

            internal const string TABLE = "RaUdcTable";

            #endregion

            #region STATIC_TABLE

            internal const string STATIC_TABLE = "RaUdcStaticTable";

            #endregion

            #region INDEXED_GROUP

            /// <summary>
            /// "IndexedGroup" differs from VALUES.INDEX_GROUP "indexGroup" in both spelling and
            /// case.
            /// </summary>
            internal const string INDEXED_GROUP = "IndexedGroup";

            #endregion

            #region CONFIG

            internal const string CONFIG = "Config";

            #endregion

            #region SECTION

            internal const string SECTION = "Section";

            #endregion

            #region CONTAINER

            internal const string CONTAINER = "Container";

            #endregion

            #region HEADER

            internal const string HEADER = "Header";

            #endregion

            #region BODY

            internal const string BODY = "Body";

            #endregion

            #region ACTION_BAR

            /// <summary>
            /// ACTION_BAR "ActionBar" and MODAL_ACTION_BAR "ModalActionBar" are distinct names. A
            /// lookup for one never returns the other.
            /// </summary>
            internal const string ACTION_BAR = "ActionBar";

            #endregion

            #region MODAL_ACTION_BAR

            internal const string MODAL_ACTION_BAR = "ModalActionBar";

            #endregion

            #region BUTTONS

            internal const string BUTTONS = "Buttons";

            #endregion

            #region ACTION_BAR_BUTTON

            internal const string ACTION_BAR_BUTTON = "ActionBarButton";

            #endregion

            #region ACTION_BAR_BUTTONS

            internal const string ACTION_BAR_BUTTONS = "ActionBarButtons";

            #endregion

            #region TIME_PICKER

            internal const string TIME_PICKER = "RaUdcTimePicker";

            #endregion

            #region TRANSFER LIST

            internal const string TRANSFER_LIST = "RaUdcTransferList";

            #endregion

            #region FUNCTIONAL_GROUP
            internal const string FUNCTIONAL_GROUP = "RaUdcFunctionalGroup";

            #endregion

            #region MULTI_SELECT_EDITABLE_DROPDOWN

            internal const string MULTI_SELECT_EDITABLE_DROPDOWN = "RaUdcMultiSelectEditableDropdown";

            #endregion
        }

        #endregion

        #region XML_LAYOUT

        /// <summary>
        /// Layout values are lower case with underscores, unlike the PascalCase names in the rest
        /// of the class. All three row variants start with "row", so StartsWith("row") matches all
        /// of them while equality tells them apart.
        /// </summary>
        internal static class XML_LAYOUT
        {
            #region LAYOUT_ROW

            internal const string LAYOUT_ROW = "row";

            #endregion

            #region LAYOUT_ROW_SINGLE_COLUMN

            internal const string LAYOUT_ROW_SINGLE_COLUMN = "row_single_column";

            #endregion

            #region LAYOUT_ROW_NO_WRAP

            internal const string LAYOUT_ROW_NO_WRAP = "row_no_wrap";

            #endregion

            #region LAYOUT_COLUMN

            internal const string LAYOUT_COLUMN = "column";

            #endregion

            #region LAYOUT

            /// <summary>
            /// PascalCase "Layout" holds the layout value. IS_VISIBLE and DISABLED below equal the
            /// like-named members of XML_CONTROL_ATTTRIBUTES.
            /// </summary>
            internal const string LAYOUT = "Layout";

            #endregion

            #region IS_VISIBLE

            internal const string IS_VISIBLE = "IsVisible";

            #endregion

            #region IS_SUPPORTED

            internal const string IS_SUPPORTED = "IsSupported";

            #endregion

            #region DISABLED

            internal const string DISABLED = "Disabled";

            #endregion
        }

        #endregion

        #region XML_PARAMETER_SET

        internal static class XML_PARAMETER_SET
        {
            #region PARAMETER_SETS

            /// <summary>
            /// Same text as XML_COMPLEX_VIEW.PARAMETER_SETS.
            /// </summary>
            internal const string PARAMETER_SETS = "ParameterSets";

            #endregion

            #region PARAMETER_SET

            internal const string PARAMETER_SET = "ParameterSet";

            #endregion

            #region ENPOINT_PARAMETER

            internal const string ENPOINT_PARAMETER = "EndpointParameter";

            #endregion

            #region BACKEND_NAME

            internal const string BACKEND_NAME = "BackendName";

            #endregion

            #region VIEW_PARAMETER

            internal const string VIEW_PARAMETER = "ViewParameter";

            #endregion

            #region VIEW_TYPE

            /// <summary>
            /// Each member ends in _PARAMETER and its text in "Parameter": "ViewTypeParameter",
            /// "TreeVariantParameter" and "SelectedNodeParameter".
            /// </summary>
            internal const string VIEW_TYPE_PARAMETER = "ViewTypeParameter";

            #endregion

            #region TREE_VARIANT

            internal const string TREE_VARIANT_PARAMETER = "TreeVariantParameter";

            #endregion

            #region SELECTED_NODE

            internal const string SELECTED_NODE_PARAMETER = "SelectedNodeParameter";

            #endregion

            #region OFFSET

            internal const string OFFSET = "Offset";

            #endregion

            #region HOSTCAPABILITY_PARAMETERS

            /// <summary>
            /// HOSTCAPABILITY_PARAMETERS and HOSTCAPABILITY_PARAMETER differ only by a trailing s.
            /// </summary>
            internal const string HOSTCAPABILITY_PARAMETERS = "HostCapabilityParameters";

            #endregion

            #region HOSTCAPABILITY_PARAMETER

            internal const string HOSTCAPABILITY_PARAMETER = "HostCapabilityParameter";

            #endregion
        }

        #endregion

        #region XML_VIEW_SPECIAL_STATES

        /// <summary>
        /// Names used for the special view states, with the state keys themselves nested one level
        /// deeper in STATES.
        /// </summary>
        internal static class XML_VIEW_SPECIAL_STATES
        {
            #region VIEW_SPECIAL_STATES

            internal const string VIEW_SPECIAL_STATES = "ViewSpecialStates";

            #endregion

            #region STATE

            internal const string STATE = "State";

            #endregion

            #region CONDITION

            internal const string CONDITION = "Condition";

            #endregion

            #region TEXT

            internal const string TEXT = "Text";

            #endregion

            #region ICON_TYPE

            internal const string ICON_TYPE = "IconType";

            #endregion

            #region ACTIONS

            internal const string ACTIONS = "Actions";

            #endregion

            #region BUTTON_TEXT

            internal const string BUTTON_TEXT = "ButtonText";
           
            #endregion

            #region INTERACTIONS

            internal const string INTERACTIONS = "Interactions";

            #endregion

            #region BUTTON

            internal const string BUTTON = "Button";

            #endregion

            #region IS_ACTIONBAR_VISIBLE

            internal const string IS_ACTIONBAR_VISIBLE = "IsActionBarVisible";

            #endregion

            #region VIEW_STATE_RETRY_BUTTON

            /// <summary>
            /// A dotted lower-camel path, unlike the PascalCase names around it. Split on
            /// VALUES.DOT it gives "viewState" and "retryButton".
            /// </summary>
            internal const string VIEW_STATE_RETRY_BUTTON = "viewState.retryButton";

            #endregion

            #region IMAGE_SOURCE

            internal const string IMAGE_SOURCE = "ImageSource";

            #endregion

            #region STATES

            /// <summary>
            /// The only class nested two levels deep, referenced as
            /// Constants.XML_VIEW_SPECIAL_STATES.STATES.CREATE_MODE. Its four keys are upper case,
            /// and CUSTOM_MODE differs from VALUES.CUSTOM "CUSTOM".
            /// </summary>
            internal static class STATES
            {
                #region CREATE_MODE

                internal const string CREATE_MODE = "CREATE_MODE";

                #endregion

                #region OFFLINE_MODE

                internal const string OFFLINE_MODE = "OFFLINE_MODE";

                #endregion

                #region COMMUNICATION_ERROR

                internal const string COMMUNICATION_ERROR = "COMMUNICATION_ERROR";

                #endregion

                #region CUSTOM_MODE

                internal const string CUSTOM_MODE = "CUSTOM_MODE";

                #endregion
            }

            #endregion
        }

        #endregion

        #region XML_WIZARD

        /// <summary>
        /// Names used in wizard definitions: the wizard and its type, nodes and their sequences,
        /// transitions and their targets, and button IDs.
        /// </summary>
        internal static class XML_WIZARD
        {
            #region WIZARD

            internal const string WIZARD = "Wizard";

            #endregion

            #region WIZARD_TYPE

            /// <summary>
            /// Holds "WizardType". The ENUMS.WIZARD_TYPE enum of the same member name is a separate
            /// type.
            /// </summary>
            internal const string WIZARD_TYPE = "WizardType";

            #endregion

            #region INITIAL_NODE

            internal const string INITIAL_NODE = "InitialNode";

            #endregion

            #region DEFAULT_BUTTON

            internal const string DEFAULT_BUTTON = "DefaultButton";

            #endregion

            #region CUSTOM_BUTTON

            internal const string CUSTOM_BUTTON = "CustomButton";

            #endregion

            #region NODES

            internal const string NODES = "Nodes";

            #endregion

            #region NODE

            internal const string NODE = "Node";

            #endregion

            #region SEQUENCE

            /// <summary>
            /// SEQUENCE, ITERATION_STEP, SEQUENCE_END and SEQUENCE_INDEX all name separate nodes or
            /// attributes. SEQUENCE_INDEX appears further down, beside TARGET_NODE.
            /// </summary>
            internal const string SEQUENCE = "Sequence";

            #endregion

            #region ITERATION_STEP

            internal const string ITERATION_STEP = "IterationStep";

            #endregion

            #region SEQUENCE_END

            internal const string SEQUENCE_END = "SequenceEnd";

            #endregion

            #region VIEW_PARAMETERS

            internal const string VIEW_PARAMETERS = "ViewParameters";

            #endregion

            #region TRANSITIONS

            /// <summary>
            /// TRANSITIONS and TRANSITION differ only by a trailing s.
            /// </summary>
            internal const string TRANSITIONS = "Transitions";

            #endregion

            #region TRANSITION

            internal const string TRANSITION = "Transition";

            #endregion

            #region SEQUENCE_INDEX

            internal const string SEQUENCE_INDEX = "SequenceIndex";

            #endregion

            #region TARGET_NODE

            internal const string TARGET_NODE = "TargetNode";

            #endregion

            #region CONDITION

            internal const string CONDITION = "Condition";

            #endregion

            #region DISABLED

            internal const string DISABLED = "Disabled";

            #endregion

            #region VIEW_ID

            /// <summary>
            /// VIEW_ID and BUTTON_ID use an upper-case "ID", as XML_COMPLEX_VIEW.LABEL_ID does.
            /// </summary>
            internal const string VIEW_ID = "ViewID";

            #endregion

            #region BUTTON_ID

            internal const string BUTTON_ID = "ButtonID";

            #endregion
        }

        #endregion
    }
}
