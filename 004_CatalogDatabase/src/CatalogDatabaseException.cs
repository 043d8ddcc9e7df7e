/*
 * The error the catalog classes throw: a message from the localized resources plus one of the
 * CatalogDatabaseHRESULT codes, which becomes the exception's HResult so that callers (and COM
 * clients) can tell the failures apart, e.g. E_DEVICE_NOT_FOUND from E_PORT_NOT_FOUND.
 */
using System;

namespace CatalogDatabase
{
    /// <summary>
    /// Exception carrying a CatalogDatabaseHRESULT.
    /// </summary>
    public class CatalogDatabaseException : Exception
    {
        public CatalogDatabaseException(string message, CatalogDatabaseHRESULT hresult)
            : base(message)
        {
            HResult = (int)hresult;
        }
    }
}
