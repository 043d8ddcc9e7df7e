// Stand-in for the host's module directory type library (MODULEDIRECTORYLib) as part 004 calls it:
// the module-type interfaces and enums with the called members only, and a directory that reads the
// module types from ModuleDirectory.xml in the folder named by HOST_DEVICE_LIBRARY. Not the host's
// code. One <ModuleType> element per module type, e.g.
//
//   <ModuleDirectory>
//     <ModuleType VendorID="1" ProductType="7" ProductCode="95" CatalogNumber="IN-16" ProductName="Input 16"
//                 ProfileStyle="Classic" MinLanlerixVersion="20" MaxLanlerixVersion="-1" MinICE2Version="-1"
//                 MaxICE2Version="-1" MinAOPVersion="-1" Hidden="false" Icon="in16.ico">
//       <Description LCID="1033">16 point input</Description>
//       <Category>Digital</Category>
//       <MajorRev Number="3" Series="A" />
//       <Port Number="1" Type="ICP" Label="Backplane" ConnectorOffset="0" Width="1" />
//       <ExtendedProperty Key="CanProduceFromTag" Value="Y" />
//     </ModuleType>
//   </ModuleDirectory>
//
// Query2 evaluates an XPath relative to the <ModuleType> element ("x/ra:outerxml()" gives the
// outer XML of x).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;

namespace MODULEDIRECTORYLib
{
    public enum ArchitectureIDCls
    {
        ICE1 = 1,
        AID_CONTROLLOGIX = 1,
        ICE2 = 2,
        AID_ETHERNET_IP = 2
    }

    public enum ProfileStyleCls
    {
        DEFAULTCLASSIC = 0,
        CLASSIC = 1,
        ADDON = 2
    }

    public enum ModuleTypeSupportedCls
    {
        NotSupported = -1,
        Classic_NotSupported = -2,
        AddOn_NotSupported = -3,
        Classic_Supported = 2,
        AddOn_Supported = 3
    }

    [ComImport, Guid("5E0C3A10-0004-4000-8000-000000000011"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IModuleType5
    {
        int VendorID { get; }
        int ProductType { get; }
        int ProductCode { get; }
        string CatalogNumber { get; }
        bool IsHidden();
        int MinAOPVersion { get; }
        int MaxLanlerixVersion { get; }
        int MinLanlerixVersion { get; }
        ProfileStyleCls ProfileStyle { get; }
        string[] GetFilterCategoriesAsStrings();
        int[] GetMajorRevisions();
        string get_Series(int majorRev);
        int[] PortNumbers { get; }
        Array get_PortTypeStrings(int portNumber);
        object get_PortExtendedProperty(int portNumber, string key);
        object get_ExtendedProperty(string key);
        void Query2(string xpath, out object[] result);
        int NumberOfDescriptions { get; }
        void GetLocaleIDAndDescription(int index, out int localeID, out string description);
    }

    [ComImport, Guid("5E0C3A10-0004-4000-8000-000000000012"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IModuleType6 : IModuleType5
    {
        int get_MaxLanlerixVersionEx(ArchitectureIDCls architecture);
        int get_MinLanlerixVersionEx(ArchitectureIDCls architecture);
    }

    [ComImport, Guid("5E0C3A10-0004-4000-8000-000000000013"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IModuleType7 : IModuleType6
    {
        bool get_Validation(int portNumber, int majorRev);
    }

    [ComImport, Guid("5E0C3A10-0004-4000-8000-000000000014"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IModuleType11 : IModuleType7
    {
        string Description { get; }
        void GetLocalizedDescription(int localeID, out string description);
        string get_ProductName(int productCode);
        ModuleTypeSupportedCls IsModuleTypeSupported { get; }
        string get_PortLabel(int portNumber);
        int get_ConnectorOffset(int portNumber);
        int get_Width(int portNumber);
        string GetIconFileName(byte majorRev);
        string GetDuplexIconFileName(byte majorRev);
    }

    [ComImport, Guid("5E0C3A10-0004-4000-8000-000000000015"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IModuleType13 : IModuleType11
    {
        void GetDataExchangeCatalogNumbers(out string[] catalogNumbers);
        void GetDataExchangeCategories(out string[] categories, out bool[] isRequired);
    }

    [ComImport, Guid("5E0C3A10-0004-4000-8000-000000000016"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IModuleDirectory
    {
        string ProjectPath { get; }
        IModuleType11[] GetModuleTypes();
        void Refresh();
    }

    /// <summary>The host's module directory: the module types of ModuleDirectory.xml.</summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class ModuleDirectoryClass : IModuleDirectory
    {
        private IModuleType11[] m_ModuleTypes;

        public ModuleDirectoryClass()
        {
            Refresh();
        }

        public string ProjectPath { get; private set; }

        public IModuleType11[] GetModuleTypes() { return m_ModuleTypes; }

        public void Refresh()
        {
            ProjectPath = Environment.GetEnvironmentVariable("HOST_DEVICE_LIBRARY") ?? string.Empty;
            string file = Path.Combine(ProjectPath, "ModuleDirectory.xml");
            m_ModuleTypes = new IModuleType11[0];
            if (!File.Exists(file)) return;
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(file);
            m_ModuleTypes = document.SelectNodes("/ModuleDirectory/ModuleType").Cast<XmlElement>()
                                    .Select(e => (IModuleType11)new ModuleTypeClass(e)).ToArray();
        }
    }

    /// <summary>One module type, answered from its &lt;ModuleType&gt; element.</summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class ModuleTypeClass : IModuleType13
    {
        private readonly XmlElement m_Element;

        internal ModuleTypeClass(XmlElement element) { m_Element = element; }

        private int Number(string attribute, int absent)
        {
            string value = m_Element.GetAttribute(attribute);
            return value.Length > 0 ? int.Parse(value) : absent;
        }

        private XmlElement Port(int portNumber)
        {
            return (XmlElement)m_Element.SelectSingleNode("Port[@Number='" + portNumber + "']");
        }

        private static string NullIfEmpty(string value) { return string.IsNullOrEmpty(value) ? null : value; }

        public int VendorID { get { return Number("VendorID", 0); } }
        public int ProductType { get { return Number("ProductType", 0); } }
        public int ProductCode { get { return Number("ProductCode", 0); } }
        public string CatalogNumber { get { return m_Element.GetAttribute("CatalogNumber"); } }
        public bool IsHidden() { return m_Element.GetAttribute("Hidden") == "true"; }
        public int MinAOPVersion { get { return Number("MinAOPVersion", -1); } }
        public int MaxLanlerixVersion { get { return Number("MaxLanlerixVersion", -1); } }
        public int MinLanlerixVersion { get { return Number("MinLanlerixVersion", -1); } }

        public ProfileStyleCls ProfileStyle
        {
            get
            {
                switch (m_Element.GetAttribute("ProfileStyle"))
                {
                    case "Addon": return ProfileStyleCls.ADDON;
                    case "Classic": return ProfileStyleCls.CLASSIC;
                    default: return ProfileStyleCls.DEFAULTCLASSIC;
                }
            }
        }

        public string[] GetFilterCategoriesAsStrings()
        {
            return m_Element.SelectNodes("Category").Cast<XmlNode>().Select(n => n.InnerText).ToArray();
        }

        public int[] GetMajorRevisions()
        {
            return m_Element.SelectNodes("MajorRev/@Number").Cast<XmlNode>().Select(n => int.Parse(n.Value)).ToArray();
        }

        public string get_Series(int majorRev)
        {
            XmlElement rev = (XmlElement)m_Element.SelectSingleNode("MajorRev[@Number='" + majorRev + "']");
            return rev == null ? string.Empty : rev.GetAttribute("Series");
        }

        public int[] PortNumbers
        {
            get { return m_Element.SelectNodes("Port/@Number").Cast<XmlNode>().Select(n => int.Parse(n.Value)).ToArray(); }
        }

        public Array get_PortTypeStrings(int portNumber)
        {
            XmlElement port = Port(portNumber);
            return port == null ? new string[0] : port.GetAttribute("Type").Split(',');
        }

        public object get_PortExtendedProperty(int portNumber, string key)
        {
            XmlElement port = Port(portNumber);
            XmlElement property = port == null ? null : (XmlElement)port.SelectSingleNode("ExtendedProperty[@Key='" + key + "']");
            return property == null ? null : property.GetAttribute("Value");
        }

        public object get_ExtendedProperty(string key)
        {
            XmlElement property = (XmlElement)m_Element.SelectSingleNode("ExtendedProperty[@Key='" + key + "']");
            return property == null ? null : property.GetAttribute("Value");
        }

        public void Query2(string xpath, out object[] result)
        {
            bool outerXml = xpath.EndsWith("/ra:outerxml()");
            XmlNodeList nodes = m_Element.SelectNodes(outerXml ? xpath.Substring(0, xpath.Length - 14) : xpath);
            result = nodes.Cast<XmlNode>().Select(n => (object)(outerXml ? n.OuterXml : (n.Value ?? n.InnerText))).ToArray();
        }

        public int NumberOfDescriptions { get { return m_Element.SelectNodes("Description").Count; } }

        public void GetLocaleIDAndDescription(int index, out int localeID, out string description)
        {
            XmlElement element = (XmlElement)m_Element.SelectNodes("Description")[index];
            localeID = int.Parse(element.GetAttribute("LCID"));
            description = element.InnerText;
        }

        public int get_MaxLanlerixVersionEx(ArchitectureIDCls architecture)
        {
            return architecture == ArchitectureIDCls.ICE2 ? Number("MaxICE2Version", -1) : MaxLanlerixVersion;
        }

        public int get_MinLanlerixVersionEx(ArchitectureIDCls architecture)
        {
            return architecture == ArchitectureIDCls.ICE2 ? Number("MinICE2Version", -1) : MinLanlerixVersion;
        }

        /// <summary>True from the port's MinValidationMajorRev on.</summary>
        public bool get_Validation(int portNumber, int majorRev)
        {
            XmlElement port = Port(portNumber);
            string min = port == null ? string.Empty : port.GetAttribute("MinValidationMajorRev");
            return min.Length > 0 && majorRev >= int.Parse(min);
        }

        public string Description
        {
            get
            {
                XmlNode node = m_Element.SelectSingleNode("Description[@LCID='1033']");
                return node == null ? null : node.InnerText;
            }
        }

        public void GetLocalizedDescription(int localeID, out string description)
        {
            XmlNode node = m_Element.SelectSingleNode("Description[@LCID='" + localeID + "']");
            description = node == null ? null : node.InnerText;
        }

        public string get_ProductName(int productCode) { return m_Element.GetAttribute("ProductName"); }

        /// <summary>Addon and Classic profiles are served by the directory; others are not.</summary>
        public ModuleTypeSupportedCls IsModuleTypeSupported
        {
            get
            {
                switch (ProfileStyle)
                {
                    case ProfileStyleCls.ADDON: return ModuleTypeSupportedCls.AddOn_Supported;
                    case ProfileStyleCls.CLASSIC: return ModuleTypeSupportedCls.Classic_Supported;
                    default: return ModuleTypeSupportedCls.NotSupported;
                }
            }
        }

        public string get_PortLabel(int portNumber)
        {
            XmlElement port = Port(portNumber);
            return port == null ? null : port.GetAttribute("Label");
        }

        public int get_ConnectorOffset(int portNumber)
        {
            XmlElement port = Port(portNumber);
            return port == null || port.GetAttribute("ConnectorOffset").Length == 0 ? 0 : int.Parse(port.GetAttribute("ConnectorOffset"));
        }

        public int get_Width(int portNumber)
        {
            XmlElement port = Port(portNumber);
            return port == null || port.GetAttribute("Width").Length == 0 ? 0 : int.Parse(port.GetAttribute("Width"));
        }

        public string GetIconFileName(byte majorRev) { return NullIfEmpty(m_Element.GetAttribute("Icon")); }
        public string GetDuplexIconFileName(byte majorRev) { return NullIfEmpty(m_Element.GetAttribute("DuplexIcon")); }

        public void GetDataExchangeCatalogNumbers(out string[] catalogNumbers)
        {
            catalogNumbers = m_Element.SelectNodes("DataExchangeCatalogNumber").Cast<XmlNode>().Select(n => n.InnerText).ToArray();
        }

        public void GetDataExchangeCategories(out string[] categories, out bool[] isRequired)
        {
            XmlElement[] elements = m_Element.SelectNodes("DataExchangeCategory").Cast<XmlElement>().ToArray();
            categories = elements.Select(e => e.InnerText).ToArray();
            isRequired = elements.Select(e => e.GetAttribute("Required") == "true").ToArray();
        }
    }
}
