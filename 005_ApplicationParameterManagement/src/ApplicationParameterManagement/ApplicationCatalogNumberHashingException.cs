/*
 * Exception type whose three constructors all set one fixed HResult, so a COM client can tell this
 * failure apart from the other lookup exceptions; message and inner exception go to
 * System.Exception.
 */
using System;

namespace ApplicationParameterManagement
{
    [Serializable]
    public class ApplicationCatalogNumberHashingException : System.Exception
    {
        #region Private members
        /// <summary>
        /// Differs from the codes used by the sibling exception types.
        /// </summary>
        private const int hresult = unchecked((int)0x80042FEE);
        #endregion Private members

        #region Exception class ctors
        public ApplicationCatalogNumberHashingException() { this.HResult = hresult; }

        public ApplicationCatalogNumberHashingException(string message) : base(message) { this.HResult = hresult; }

        public ApplicationCatalogNumberHashingException(string message, System.Exception inner) : base(message, inner) { this.HResult = hresult; }
        #endregion Exception class ctors
    }
}
