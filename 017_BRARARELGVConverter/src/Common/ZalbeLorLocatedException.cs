/*
 * Signals a conversion error whose place in the source XML is known. CreateLocatedException builds
 * it with a "Located exception:" prefix and logs it.
 */
using System;
using System.Runtime.Serialization;
using BRARAREL.Common.Exception;

namespace BRARAREL.GVConverter.Common
{
    [Serializable]
    public class ZalbeLorLocatedException : PRIVADORGeneralException
    {
        internal ZalbeLorLocatedException()
        {
        }

        internal ZalbeLorLocatedException(string message, Exception innerException)
                : base(message, innerException)
        {
        }

        internal ZalbeLorLocatedException(string message)
                : base(message)
        {
        }

        /// <summary>
        /// Deserialization constructor for a [Serializable] exception. It adds no fields of its
        /// own, so it restores only what the base stores.
        /// </summary>
        protected ZalbeLorLocatedException(SerializationInfo serializationInfo, StreamingContext streamingContext)
                : base(serializationInfo, streamingContext)
        {
        }
    }
}
