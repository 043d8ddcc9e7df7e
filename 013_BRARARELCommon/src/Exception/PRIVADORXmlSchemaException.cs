using System;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;
using BRARAREL.Common.Logging;

namespace BRARAREL.Common.Exception
{
   [Serializable]
   public class PRIVADORXmlSchemaException : RequestException
   {
      private static readonly Logger logger = Logger.GetLogger(typeof(PRIVADORXmlSchemaException));

      public PRIVADORXmlSchemaException(string message, XmlSeverityType severity) : base(message)
      {
         Severity = severity;
      }

      public PRIVADORXmlSchemaException(string message, System.Exception innerException, XmlSeverityType severity) : base(message, innerException)
      {
         Severity = severity;
      }

      // It should not be possible to create this exception without the severity
      public PRIVADORXmlSchemaException()
      {
      }

      // It should not be possible to create this exception without the severity
      public PRIVADORXmlSchemaException(string message) : base(message)
      {
         logger.Error("Incorrect exception c-tor without severity!");
      }

      // It should not be possible to create this exception without the severity
      public PRIVADORXmlSchemaException(string message, System.Exception innerException) : base(message, innerException)
      {
         logger.Error("Incorrect exception c-tor without severity!");
      }

      protected PRIVADORXmlSchemaException(SerializationInfo serializationInfo, StreamingContext streamingContext)
           : base(serializationInfo, streamingContext)
      { }

      public XmlSeverityType Severity { get; }
   }
}
