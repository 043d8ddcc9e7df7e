/*
 * Hands the most recently caught exception to COM clients through a single process-wide holder.
 * Creating a CatalogErrorInfo2 with an exception stores that exception in the holder. Every
 * CatalogErrorInfo2, including one created without an exception, reads the same stored exception
 * through its properties. The values a client sees therefore belong to the last error recorded
 * anywhere, not to the instance it queried.
 */
using System;
using System.Runtime.InteropServices;

namespace QuanoDor
{
    /// <summary>
    /// This class supports retrieval of the error information between processes
    /// using COM. When an exception occurs and the cataloeg services component
    /// catches it. The component sets the last error through this singleton object.
    /// When an exception propagates to the client, the client can retrieve the
    /// the last error information from the singleton. If no error has occurred,
    /// null value is returned.
    /// </summary>
    [ComVisible(true), Guid("3A04C692-88EB-4C87-A439-66304A86606A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("QuanoDor.CatalogErrorInfo2")]
    public sealed class CatalogErrorInfo2 : IRADeviceCatalogErrorInfo2
    {
        /// <summary>
        /// Constructs the error information given an exception.
        /// </summary>
        /// <param name="e">
        /// This parameter represents the exception that was previously
        /// caught by the cataloeg services code base.
        /// </param>
        public CatalogErrorInfo2(Exception e)
        {
            // The new object keeps nothing itself; it only overwrites the shared last exception,
            // so a later error from any other component replaces this one.
            ErrorInfoInstance._Instance.SetLastException(e);
        }

        /// <summary>
        /// Constructs the error information.
        /// </summary>
        public CatalogErrorInfo2() {}

        /// <summary>
        /// This method returns the exception message.
        /// </summary>
        public string Message
        {
            get
            {
                // The properties return null until an exception has been recorded, since
                // GetLastException returns null before that.
                Exception e = ErrorInfoInstance._Instance.GetLastException();
                return e == null ? null : e.Message;
            }
        }
        
        /// <summary>
        /// This method returns the exception help link.
        /// </summary>
        public string HelpLink
        {
            get
            {
                Exception e = ErrorInfoInstance._Instance.GetLastException();
                return e == null ? null : e.HelpLink;
            }
        }

        /// <summary>
        /// This method returns the exception source.
        /// </summary>
        public string Source
        {
            get
            {
                Exception e = ErrorInfoInstance._Instance.GetLastException();
                return e == null ? null : e.Source;
            }
        }
        
        /// <summary>
        /// This method returns the exception private data store.
        /// </summary>
        public System.Collections.IDictionary Data
        {
            get
            {
                Exception e = ErrorInfoInstance._Instance.GetLastException();
                return e == null ? null : e.Data;
            }
        }
    }
    
    /// <summary>
    /// This class implements the singleton pattern for the class catalog error info.
    /// </summary>
    public sealed class ErrorInfoInstance
    {
        /// <summary>
        /// Written only through SetLastException and never cleared.
        /// </summary>
        private Exception _LastException;

        /// <summary>
        /// Constructs an error information instance.
        /// </summary>
        public ErrorInfoInstance() {}
    
        /// <summary>
        /// This singleton provides a shared static global state that prevails
        /// throughout the lifetime of the application domain.
        /// </summary>
        public static readonly ErrorInfoInstance _Instance = new ErrorInfoInstance();
    
        /// <summary>
        /// A null argument is ignored, so passing null never clears the previous error.
        /// </summary>
        public void SetLastException(Exception e)
        {
            if(e != null)
            {
                this._LastException = e;
            }
        }
        
        /// <summary>
        /// This routine gets the last exception thrown.
        /// </summary>
        /// <returns>returns the thrown exception</returns>
        public Exception GetLastException()
        {
            // Null until the first non-null exception is recorded.
            return this._LastException;
        }
    }
}
