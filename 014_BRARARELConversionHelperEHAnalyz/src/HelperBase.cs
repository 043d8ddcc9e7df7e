using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using Interop.PSCIPObjectExtensions;

namespace BRARAREL.Conversion.Helper.EHAnalyzerHelper
{
    /// <summary>
    /// Base of the analyser pages: the module's CIP object and primary module helper (WelraVo.HelperBase) and the
    /// analyser's device objects, each bound to the CIP class its page sets: the CA80 analyser (0x313), the sensor
    /// of the CA80, CM44 and CSF devices (785) and the sampler (786).
    /// </summary>
    public class HelperBase : WelraVo.HelperBase
    {
        public static readonly Logger logger = Logger.GetLogger(typeof(HelperBase));
        public DeviceObject cA80An;
        public DeviceObject chassisSizeDeviceInformationMdlExtCA80Ptr;
        public DeviceObject chassisSizeDeviceInformationMdlExtCM44Ptr;
        public DeviceObject cSFClass;
        public DeviceObject m_spICIPObjectSampler;

        public override void Init(ISession session, string startpointId)
        {
            base.Init(session, startpointId);

            var deviceCipObject = m_aopHelper.Module5 as ICIPObject3;
            cA80An = new DeviceObject(deviceCipObject, 0x313);
            chassisSizeDeviceInformationMdlExtCA80Ptr = new DeviceObject(deviceCipObject, 785);
            chassisSizeDeviceInformationMdlExtCM44Ptr = new DeviceObject(deviceCipObject, 785);
            cSFClass = new DeviceObject(deviceCipObject, 785);
            m_spICIPObjectSampler = new DeviceObject(deviceCipObject, 786);
        }
    }
}
