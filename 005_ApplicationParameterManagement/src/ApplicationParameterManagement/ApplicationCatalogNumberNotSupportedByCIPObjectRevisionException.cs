/*
 * Exception type whose constructors all set one fixed HResult after passing any message and inner
 * exception to System.Exception, so COM callers can identify this failure by code alone.
 */
using System;

namespace ApplicationParameterManagement
{
    [Serializable]
    public class ApplicationCatalogNumberNotSupportedByCIPObjectRevisionException : System.Exception
    {
        #region Private members
        /// <summary>
        /// Distinct from the codes of the sibling exceptions.
        /// </summary>
        private const int hresult = unchecked((int)0x80042FF0);
        #endregion Private members

        #region Exception class ctors
        public ApplicationCatalogNumberNotSupportedByCIPObjectRevisionException() { this.HResult = hresult; }

        public ApplicationCatalogNumberNotSupportedByCIPObjectRevisionException(string message) : base(message) { this.HResult = hresult; }

        public ApplicationCatalogNumberNotSupportedByCIPObjectRevisionException(string message, System.Exception inner) : base(message, inner) { this.HResult = hresult; }
        #endregion Exception class ctors
    }
}
