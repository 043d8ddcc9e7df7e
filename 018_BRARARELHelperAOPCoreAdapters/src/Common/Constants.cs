using System;

namespace BRARAREL.Helper.AOPCore.Adapters.Common
{
    /// <summary>
    /// Constants
    /// </summary>
    internal partial class Constants
    {
        /// <summary>dialog.validationFailed</summary>
        internal const String DIALOG_VALIDATION_FAILED_TITLE = "dialog.validationFailed";

        /// <summary>dialog.executionFailed</summary>
        internal const String DIALOG_EXECUTION_FAILED_TITLE = "dialog.executionFailed";
    }//Constants
}
