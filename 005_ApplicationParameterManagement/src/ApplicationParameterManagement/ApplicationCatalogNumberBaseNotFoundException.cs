/*
 * Thrown by APMRepository when its catalog has no repository table for an application catalog
 * number. Every constructor sets the same HResult so COM callers get this specific failure code.
 */
using System;

namespace ApplicationParameterManagement
{
    [Serializable]
    public class ApplicationCatalogNumberBaseNotFoundException : System.Exception
    {
        #region Private members
        /// <summary>
        /// A code distinct from those of the sibling exception types in this namespace.
        /// </summary>
        private const int hresult = unchecked((int)0x80042FED);
        #endregion Private members

        #region Exception class ctors
        public ApplicationCatalogNumberBaseNotFoundException() { this.HResult = hresult; }

        public ApplicationCatalogNumberBaseNotFoundException(string message) : base(message) { this.HResult = hresult; }

        public ApplicationCatalogNumberBaseNotFoundException(string message, System.Exception inner) : base(message, inner) { this.HResult = hresult; }
        #endregion Exception class ctors
    }
}
