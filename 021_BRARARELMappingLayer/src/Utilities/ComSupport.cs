/*
 * Releases a COM object's runtime callable wrapper through an extension method that ignores null
 * references and ordinary managed objects, so callers can pass any object without checking it
 * first.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Diagnostics.CodeAnalysis;

using BRARAREL.Common.Logging;
using BRARAREL.Common.Exception;

namespace BRARAREL.MappingLayer.Utilities
{
    public static class ComSupport
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(ComSupport));

        /// <summary>
        /// SonarQube requires catching general exception
        /// so thisis the best way to catch any exception safely
        /// </summary>
        /// <param name="comObject">COM object instance</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static void ReleaseComObjectSafe(this object comObject)
        {
            if (comObject != null)
            {
                // Marshal.ReleaseComObject throws for objects that are not COM objects, so this
                // check turns plain .NET objects into a no-op.
                if (Marshal.IsComObject(comObject))
                {
                    try
                    {
                        Marshal.ReleaseComObject(comObject);
                    }
                    catch (Exception exc)
                    {
                        logger.Fatal("Release COM object fatally collapsed.", exc);
                        // Failures are logged as fatal and then rethrown, so the caller still sees
                        // the original exception.
                        throw;
                    }
                }
            }
        }

    }
}
