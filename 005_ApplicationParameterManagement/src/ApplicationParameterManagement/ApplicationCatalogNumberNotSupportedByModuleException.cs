/*
 * Exception type that gives every instance the same fixed HResult, whichever constructor is used,
 * so a COM client can recognise this failure by its code.
 */
using System;

namespace ApplicationParameterManagement
{
    [Serializable]
    public class ApplicationCatalogNumberNotSupportedByModuleException : System.Exception
    {
        #region Private members
        /// <summary>
        /// Differs from each sibling exception's code.
        /// </summary>
        private const int hresult = unchecked((int)0x80042FF1);
        #endregion Private members

        #region Exception class ctors
        public ApplicationCatalogNumberNotSupportedByModuleException() { this.HResult = hresult; }

        public ApplicationCatalogNumberNotSupportedByModuleException(string message) : base(message) { this.HResult = hresult; }

        public ApplicationCatalogNumberNotSupportedByModuleException(string message, System.Exception inner) : base(message, inner) { this.HResult = hresult; }
        #endregion Exception class ctors
    }
}
