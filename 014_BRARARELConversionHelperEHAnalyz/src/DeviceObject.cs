using Interop.PSCIPObjectExtensions;

namespace BRARAREL.Conversion.Helper.EHAnalyzerHelper
{
    /// <summary>
    /// An object (CIP class) of the analyser device, reached through the module's CIP object: reads attributes
    /// (path: class, instance, attribute) as their raw bytes and performs set services on its class.
    /// </summary>
    public class DeviceObject
    {
        private readonly ICIPObject3 m_cipObject;

        public DeviceObject(ICIPObject3 cipObject, int classId)
        {
            m_cipObject = cipObject;
            ClassId = classId;
        }

        public int ClassId { get; }

        /// <summary>
        /// The number held little-endian in the bytes offset .. offset + size - 1 of the attribute.
        /// </summary>
        public int GetStatusValue(string attributeName, object[] path, int offset, int size)
        {
            var bytes = (byte[])GetITValue(attributeName, path);
            int value = 0;
            for (int i = size - 1; i >= 0; i--)
            {
                value = (value << 8) | bytes[offset + i];
            }
            return value;
        }

        /// <summary>
        /// The raw bytes of the attribute.
        /// </summary>
        public object GetITValue(string attributeName, object[] path)
        {
            return m_cipObject.GetRawAttributeValue(attributeName, path);
        }

        /// <summary>
        /// Performs a set service of this object's class; parameters: instance, attribute, value.
        /// </summary>
        public void SetValue(string serviceName, object[] parameters)
        {
            var serviceParameters = new object[parameters.Length + 1];
            serviceParameters[0] = ClassId;
            parameters.CopyTo(serviceParameters, 1);
            m_cipObject.PerformService(serviceName, serviceParameters);
        }
    }
}
