/*
 * Guards entry points by throwing ArgumentException for null references and for null or empty
 * strings. Text that holds only whitespace passes.
 */
using System;

namespace MotionDatabaseInterface
{
    internal class InputValidator
    {
        public static void ValidateText(string text)
        {
            if ((text == null) || (text.Length < 1))
                throw new ArgumentException("An Input argument was null or empty.");
        }

        public static void ValidateReference(object refObject)
        {
            if (refObject == null)
                throw new ArgumentException("An Input argument was null.");
        }
    }
}
