/*
 * Exception type whose constructors each set a fixed HResult after forwarding message and inner
 * exception, so COM clients see one stable code for this failure.
 */
using System;

namespace ApplicationParameterManagement
{
    [Serializable]
    public class ApplicationCatalogNumberVersionNotFoundException : System.Exception
    {
        #region Private members
        /// <summary>
        /// Distinct from the other exception codes in this namespace.
        /// </summary>
        private const int hresult = unchecked((int)0x80042FF4);
        #endregion Private members

        #region Exception class ctors
        public ApplicationCatalogNumberVersionNotFoundException() { this.HResult = hresult; }

        public ApplicationCatalogNumberVersionNotFoundException(string message) : base(message) { this.HResult = hresult; }

        public ApplicationCatalogNumberVersionNotFoundException(string message, System.Exception inner) : base(message, inner) { this.HResult = hresult; }
        #endregion Exception class ctors
    }
}
