/*
 * Exception type whose three constructors forward message and inner exception to System.Exception
 * and then set one fixed HResult, letting a COM caller tell this case apart by code.
 */
using System;

namespace ApplicationParameterManagement
{
    [Serializable]
    public class ApplicationCatalogNumberNotSupportedByModuleMajorRevisionException : System.Exception
    {
        #region Private members
        /// <summary>
        /// Unique among the codes defined by the exception types here.
        /// </summary>
        private const int hresult = unchecked((int)0x80042FF2);
        #endregion Private members

        #region Exception class ctors
        public ApplicationCatalogNumberNotSupportedByModuleMajorRevisionException() { this.HResult = hresult; }

        public ApplicationCatalogNumberNotSupportedByModuleMajorRevisionException(string message) : base(message) { this.HResult = hresult; }

        public ApplicationCatalogNumberNotSupportedByModuleMajorRevisionException(string message, System.Exception inner) : base(message, inner) { this.HResult = hresult; }
        #endregion Exception class ctors
    }
}
