/*
 * Loads an XML document from a URI and validates it against the XSD kind GVS, GCVS or GWS, chosen
 * by which method is called. It then returns the base class's Document property.
 */
using System;
using System.Xml.Linq;
using BRARAREL.Common.Utilities;
using static BRARAREL.Common.Data.XsdResources;

namespace BRARAREL.GVConverter.Utilities
{
    public class GeneratedViewSupport : XmlConfigFileSupport
    {
        public XDocument GetRootGVDocument(Uri uri)
        {
            LoadAndValidate(uri, E_XSD_FILE_TYPE.GVS);
            return Document;
        }

        public XDocument GetRootGCVDocument(Uri uri)
        {
            LoadAndValidate(uri, E_XSD_FILE_TYPE.GCVS);
            return Document;
        }

        public XDocument GetRootGWDocument(Uri uri)
        {
            LoadAndValidate(uri, E_XSD_FILE_TYPE.GWS);
            return Document;
        }
    }
}
