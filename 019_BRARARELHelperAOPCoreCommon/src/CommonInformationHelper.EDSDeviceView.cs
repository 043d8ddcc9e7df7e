/*
 * The EDS device view of a module that has no device view file: the template of
 * Properties/Resources (the module's identity and the views every EDS module shows) plus the
 * configuration and parameter views that the module's tags and EDS license level call for. The
 * configuration view says by a parameter whether a safety configuration tag exists too.
 */
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using BRARAREL.Common.PublicConstants;
using Interop.ModuleServicesInterfaces;

namespace BRARAREL.Helper.AOPCore.Common
{
    public partial class CommonInformationHelper
    {
        /// <summary>
        /// Returns the device view XML of an EDS module.
        /// </summary>
        public static string GetEDSDeviceViewFileString(AopPrimaryModule primaryModule)
        {
            XDocument deviceViewFile = CreateEDSDeviceViewFile(primaryModule);
            XElement views = deviceViewFile.Descendants("Views").FirstOrDefault();

            if (views != null && GetEDSLicenseLevel(primaryModule) != EDSLicenseLevel.eEDSLicenseLevel_Basic)
            {
                if (ConfigTagExists(primaryModule))
                {
                    XElement configView = CreateViewElement(EDS_VIEW_TYPE_ID.CONFIG_VIEW_TYPE_ID, true);
                    configView.Element("Parameters").Add(CreateParameterElement(VIEW_PARAMETERS.IS_SAFETY_CONFIG_TAG_EXISTS,
                        "boolean", SafetyConfigTagExists(primaryModule).ToString(CultureInfo.InvariantCulture).ToLowerInvariant()));
                    views.Add(configView);
                }

                if (ParamTagExists(primaryModule))
                {
                    views.Add(CreateViewElement(EDS_VIEW_TYPE_ID.PARAM_VIEW_TYPE_ID));
                }
            }

            return deviceViewFile.ToString();
        }
    }
}
