/*
 * Builds XML schema sets from .xsd files embedded in this assembly, picking them by schema kind.
 * The caller names a schema kind and GetSchemaSet decides which embedded resources it needs.
 * AddSchema then loads each resource into a fresh XmlSchemaSet. The kinds in the generated family
 * load a shared common schema before their own.
 */
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using BRARAREL.Common.Exception;

namespace BRARAREL.Common.Data
{
   public static class XsdResources
   {
      /// <summary>
      /// Schema kinds. The alias names share the numeric value of the kind they follow, so the
      /// switch in GetSchemaSet treats them as that kind. ApplicationXml has no case of its own, so
      /// it reaches default and throws.
      /// </summary>
      public enum E_XSD_FILE_TYPE
      {
         None = 0,
         DeviceView = 1,
         GeneratedView = 2,
         GeneratedWizard = 3,
         GeneratedComplexView = 4,
         GeneratedComplexViewTree = 5,
         EndpointsDefinition = 6,
         HelpDefinition = 7,
         NavigationTree = 8,
         GENERATED_COMPLEX_VIEW_CONTEXT_MENU = 9,
         ApplicationXml = 10,

         // Names the callers use for the same schemas
         DeviceViewXML = DeviceView,
         GVS = GeneratedView,
         GWS = GeneratedWizard,
         GCVS = GeneratedComplexView,
         GENRATED_COMPLEX_VIEW_TREE = GeneratedComplexViewTree,
         EndpointDefinition = EndpointsDefinition,
         HELP_DEFINITION = HelpDefinition,
         DYNAMIC_NAV_TREE = NavigationTree,
      }

      /// <summary>
      /// These strings are manifest resource names, looked up with GetManifestResourceStream on
      /// this assembly.
      /// </summary>
      private const string DEVICE_VIEW = "BRARAREL.Common.Resources.DeviceView.xsd";
      private const string GENERATED_VIEW = "BRARAREL.Common.Resources.GeneratedView.xsd";
      private const string GENERATED_WIZARD = "BRARAREL.Common.Resources.GeneratedWizard.xsd";
      private const string GENERATED_COMPLEX_VIEW = "BRARAREL.Common.Resources.GeneratedComplexView.xsd";
      private const string GENERATED_COMPLEX_VIEW_TREE = "BRARAREL.Common.Resources.GeneratedComplexViewTree.xsd";
      private const string GENERATED_COMPLEX_VIEW_CONTEXT_MENU = "BRARAREL.Common.Resources.GeneratedComplexViewContextMenu.xsd";
      private const string ENDPOINTS_DEFINITION = "BRARAREL.Common.Resources.EndpointsDefinition.xsd";
      private const string HELP_DEFINITION = "BRARAREL.Common.Resources.HelpDefinition.xsd";
      /// <summary>
      /// This schema is loaded into the set ahead of each generated-family schema rather than on
      /// its own.
      /// </summary>
      private const string COMMON_GENERATED = "BRARAREL.Common.Resources.CommonGenerated.xsd";
      private const string NAVIGATION_TREE = "BRARAREL.Common.Resources.NavigationTree.xsd";

      /// <summary>
      /// Returns a new set on each call. For example, GeneratedWizard yields a set holding
      /// CommonGenerated.xsd and then GeneratedWizard.xsd, while DeviceView yields only
      /// DeviceView.xsd. None returns an empty set. A value with no case throws
      /// PRIVADORGeneralException, which logs the message as it is built.
      /// </summary>
      public static XmlSchemaSet GetSchemaSet(E_XSD_FILE_TYPE fileType)
      {
         string schemaName = string.Empty;

         // Don't allow to validate string generated at runtime, that's what "None" means.
         bool addFileType = true;

         XmlSchemaSet xmlSchemaSet = new XmlSchemaSet();
         switch (fileType)
         {
            // schemaName stays empty here, and addFileType = false stops AddSchema from being
            // asked to load it.
            case E_XSD_FILE_TYPE.None: // no schema file required to validate
               addFileType = false;
               break;
            case E_XSD_FILE_TYPE.DeviceView:
               schemaName = DEVICE_VIEW;
               break;
            case E_XSD_FILE_TYPE.GeneratedView:
               // The common schema is added before schemaName is set, so it enters the set ahead
               // of the specific schema.
               AddSchema(xmlSchemaSet, COMMON_GENERATED);
               schemaName = GENERATED_VIEW;
               break;
            case E_XSD_FILE_TYPE.GeneratedWizard:
               AddSchema(xmlSchemaSet, COMMON_GENERATED);
               schemaName = GENERATED_WIZARD;
               break;
            case E_XSD_FILE_TYPE.GeneratedComplexView:
               AddSchema(xmlSchemaSet, COMMON_GENERATED);
               schemaName = GENERATED_COMPLEX_VIEW;
               break;
            case E_XSD_FILE_TYPE.GeneratedComplexViewTree:
               AddSchema(xmlSchemaSet, COMMON_GENERATED);
               schemaName = GENERATED_COMPLEX_VIEW_TREE;
               break;
            case E_XSD_FILE_TYPE.GENERATED_COMPLEX_VIEW_CONTEXT_MENU:
               AddSchema(xmlSchemaSet, COMMON_GENERATED);
               schemaName = GENERATED_COMPLEX_VIEW_CONTEXT_MENU;
               break;
            case E_XSD_FILE_TYPE.EndpointsDefinition:
               schemaName = ENDPOINTS_DEFINITION;
               break;
            case E_XSD_FILE_TYPE.HelpDefinition:
               schemaName = HELP_DEFINITION;
               break;
            case E_XSD_FILE_TYPE.NavigationTree:
               schemaName = NAVIGATION_TREE;
               break;
            default:
               throw new PRIVADORGeneralException("Unknown XML schema file");
         }

         if (addFileType)
         {
            AddSchema(xmlSchemaSet, schemaName);
         }

         return xmlSchemaSet;
      }

      /// <summary>
      /// Streams one embedded schema into the set. CloseInput = true hands ownership of the stream
      /// to the XmlReader, so disposing the reader also closes the stream.
      /// </summary>
      private static void AddSchema(XmlSchemaSet xmlSchemaSet, string name)
      {
         Assembly assembly = Assembly.GetExecutingAssembly();
         XmlReaderSettings xmlReaderSettings = new XmlReaderSettings { CloseInput = true };
         Stream stream = null;
         try
         {
            stream = assembly.GetManifestResourceStream(name);
            using (XmlReader xmlReader = XmlReader.Create(stream, xmlReaderSettings))
            {
               // Once the reader owns the stream, the local is cleared so that finally does not
               // dispose it a second time. If XmlReader.Create throws, the local is still set and
               // finally disposes the stream.
               stream = null;
               // A null target namespace makes the set take the namespace declared inside the
               // schema itself.
               xmlSchemaSet.Add(null, xmlReader);
            }
         }
         finally
         {
            stream?.Dispose();
         }
      }
   }
}
