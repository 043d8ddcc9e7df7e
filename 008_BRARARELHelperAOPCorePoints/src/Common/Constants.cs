/*
 * Fixed values for chatter detection on input discrete points: the count that means disabled, the
 * default count and time, the smallest enabled count, and message and help keys.
 */
namespace BRARAREL.Helper.AOPCore.Points.Common
{
	internal class Constants
	{
		internal class InputDiscretePointHelper
		{
			/// <summary>
			/// Writing 0 to a chatter count attribute turns detection off, and reading 0 marks that
			/// attribute's data as disabled.
			/// </summary>
			internal const int CHATTER_COUNT_DISABLED_VALUE = 0;

			/// <summary>
			/// Turning detection back on writes this value in place of a stored 0.
			/// </summary>
			internal const int CHATTER_COUNT_DEFAULT_VALUE = 2;

			internal const int CHATTER_TIME_DEFAULT_VALUE = 1000;

			internal const int CHATTER_COUNT_MIN_VALID_ENABLED_VALUE = 2;

			internal const string DIALOG_CHATTER_COUNT_VALUE_0_ERROR = "dialog.chatterCountValue0";

			internal const string ZERO_CHARACTER_STRING = "0";

			/// <summary>
			/// A point number "05" is trimmed to "5"; "00" trims to empty, so the string "0" is
			/// used instead.
			/// </summary>
			internal const char ZERO_CHARACTER_CHAR = '0';

			internal const string PT_NUMBER_PARAM_INDEX = "0";

			public const string DIALOG_CHATTER_COUNT_VALUE_0_HELP_ID = "PVString2::helpID_197214";

			public const string DIALOG_CHATTER_COUNT_VALUE_EMPTY_HELP_ID = "PVString2::helpID_197210";
		}
	}

}
