/*
 * Exception type that always reports the same fixed HResult, set in every constructor after the
 * base call, so code on the COM side can separate this failure from the other lookup errors.
 */
using System;

namespace ApplicationParameterManagement
{
    [Serializable]
    public class ApplicationCatalogNumberNotSupportedByObjectException : System.Exception
    {
        #region Private members
        /// <summary>
        /// Not shared with any sibling exception type.
        /// </summary>
        private const int hresult = unchecked((int)0x80042FF3);
        #endregion Private members

        #region Exception class ctors
        public ApplicationCatalogNumberNotSupportedByObjectException() { this.HResult = hresult; }

        public ApplicationCatalogNumberNotSupportedByObjectException(string message) : base(message) { this.HResult = hresult; }

        public ApplicationCatalogNumberNotSupportedByObjectException(string message, System.Exception inner) : base(message, inner) { this.HResult = hresult; }
        #endregion Exception class ctors
    }
}
