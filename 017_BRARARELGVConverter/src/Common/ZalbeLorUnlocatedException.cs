/*
 * Signals a conversion error with no known source location. Besides the prefixed Message, it
 * carries the caller's original text in CleanMessage.
 */
using System;
using System.Runtime.Serialization;
using BRARAREL.Common.Exception;

namespace BRARAREL.GVConverter.Common
{
    [Serializable]
    public class ZalbeLorUnlocatedException : PRIVADORGeneralException
    {
        /// <summary>
        /// Set only through the internal setter, as CreateUnlocatedException does. Every
        /// constructor leaves it null, except the serialization constructor, which restores it.
        /// </summary>
        public string CleanMessage { get; internal set; }

        internal ZalbeLorUnlocatedException(string message)
                : base(message)
        {
        }


        internal ZalbeLorUnlocatedException(string message, Exception exception)
            : base(message, exception)
        {
        }


        protected ZalbeLorUnlocatedException(SerializationInfo serializationInfo, StreamingContext streamingContext)
                : base(serializationInfo, streamingContext)
        {
            CleanMessage = serializationInfo.GetString("CleanMessage");
        }


        public override void GetObjectData(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
            base.GetObjectData(serializationInfo, streamingContext);
            serializationInfo.AddValue("CleanMessage", CleanMessage, typeof(string));
        }


        public ZalbeLorUnlocatedException(): base()
        {
        }
    }
}
