/*
 * Guard helpers that throw for a null argument, a null or empty one, or any condition the caller
 * defines, and that first check their own inputs.
 */
using System;

namespace MotionKinetixAcmPlugins.Protect
{
    public static class Against
    {
        public static void IfNullOrEmpty(object parameter, string parameterName)
        {
            if (string.IsNullOrEmpty(parameterName))
                throw new ArgumentNullException(FormattableString.Invariant($"{nameof(parameterName)} is null."));
            if (parameter == null) throw new ArgumentNullException(FormattableString.Invariant($"{parameterName} is null."));
            // Empty means ToString() returns "", as an empty string does; other non-null objects
            // pass if their text is non-empty.
            if (parameter != null && parameter.ToString().Length == 0)
                throw new ArgumentException(FormattableString.Invariant($"{parameterName} is empty."));
        }

        public static void IfNull(object parameter, string parameterName)
        {
            if (string.IsNullOrEmpty(parameterName)) 
                throw new ArgumentNullException(FormattableString.Invariant($"parameter is null."));
            if (parameter == null) throw new ArgumentNullException(FormattableString.Invariant($"{parameterName} is null."));
        }
        
        /// <summary>
        /// Both delegates run lazily: the exception is built only when the predicate returns true,
        /// which is how XPsXmlDocument checks its root element.
        /// </summary>
        public static void If(Func<bool> predicate, Func<Exception> exceptionCreator)
        {
            if (predicate == null)
                throw new ArgumentNullException(FormattableString.Invariant($"{nameof(predicate)} is null."));
            if (exceptionCreator == null)
                throw new ArgumentNullException(FormattableString.Invariant($"{nameof(exceptionCreator)} is null."));
            if (predicate())
                throw exceptionCreator();
        }
    }
}
