using BRARAREL.Common.Interfaces;
using BRARAREL.Common.PublicConstants;

namespace BRARAREL.Common.Models.DeviceView
{

   // EDS Deive view serialized xml object, which is get from IP device.
   // It will be used to create custom device view in PRIVADOR.
   public class EDSDeviceView : IEDSDeviceView
   {
      public DEVICE_VIEW_TYPE DeviceViewType { get; }

      // Serialized xml object get from EDS
      public string SerializedXmlString { get; }

      // EDStemp. It can be replace by "null"
      public string EDSDeviceViewName { get; }

      // eds_dv - consistent with xsdFileType name to validate
      public EDSDeviceView(string dvFile, string serializedXmlString )
      {
         EDSDeviceViewName = dvFile;
         SerializedXmlString = serializedXmlString;
      }
   }
}
