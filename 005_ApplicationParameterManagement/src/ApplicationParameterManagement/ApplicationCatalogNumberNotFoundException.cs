/*
 * Exception type carrying its own fixed HResult, which every constructor sets after the base call,
 * so callers across COM see the same code whatever message is supplied.
 */
using System;

namespace ApplicationParameterManagement
{
    [Serializable]
    public class ApplicationCatalogNumberNotFoundException : System.Exception
    {
        #region Private members
        /// <summary>
        /// Not shared with any other exception type in this namespace.
        /// </summary>
        private const int hresult = unchecked((int)0x80042FEB);
        #endregion Private members

        #region Exception class ctors
        public ApplicationCatalogNumberNotFoundException() { this.HResult = hresult; }

        public ApplicationCatalogNumberNotFoundException(string message) : base(message) { this.HResult = hresult; }

        public ApplicationCatalogNumberNotFoundException(string message, System.Exception inner) : base(message, inner) { this.HResult = hresult; }
        #endregion Exception class ctors
    }
}
