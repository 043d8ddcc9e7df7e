/*
 * Exception type that stamps a fixed HResult in each of its constructors, letting a COM caller
 * distinguish it by code; message and inner exception pass through to the base class unchanged.
 */
using System;

namespace ApplicationParameterManagement
{
    [Serializable]
    public class ApplicationCatalogNumberKeyTypeNotFoundException : System.Exception
    {
        #region Private members
        /// <summary>
        /// Unique among the exception codes defined in this namespace.
        /// </summary>
        private const int hresult = unchecked((int)0x80042FEF);
        #endregion Private members

        #region Exception class ctors
        public ApplicationCatalogNumberKeyTypeNotFoundException() { this.HResult = hresult; }

        public ApplicationCatalogNumberKeyTypeNotFoundException(string message) : base(message) { this.HResult = hresult; }

        public ApplicationCatalogNumberKeyTypeNotFoundException(string message, System.Exception inner) : base(message, inner) { this.HResult = hresult; }
        #endregion Exception class ctors
    }
}
