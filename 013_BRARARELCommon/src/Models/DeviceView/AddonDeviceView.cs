using BRARAREL.Common.Interfaces;
using BRARAREL.Common.PublicConstants;

namespace BRARAREL.Common.Models.DeviceView
{

   // Common Addon device view object, it will be used to create custom device view in PRIVADOR
   public class AddonDeviceView : IAddonDeviceView
   {
      public DEVICE_VIEW_TYPE DeviceViewType { get; }

      // Device name
      public string DeviceViewFile { get; set; }

      // dv - consistent with xsdFileType name to validate
      // generateddv
      public AddonDeviceView(string deviceViewFile)
      {
         DeviceViewType = DEVICE_VIEW_TYPE.ADDON_DEVICE_VIEW;
         DeviceViewFile = deviceViewFile;
      }
   }
}
