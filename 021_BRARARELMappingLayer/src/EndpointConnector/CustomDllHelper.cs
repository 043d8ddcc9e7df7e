/*
 * Holds a DLL file name and a class name together, fixed at construction and exposed read-only.
 */
namespace BRARAREL.MappingLayer.EndpointConnector
{
    internal class CustomDllHelper
    {
        private readonly string m_dllFileName;
        private readonly string m_className;

        /// <summary>
        /// Both values are stored as given, without null or empty checks.
        /// </summary>
        internal CustomDllHelper(string dllFileName, string className)
        {
            this.m_dllFileName = dllFileName;
            this.m_className = className;
        }

        internal string DllFileName
        {
            get
            {
                return this.m_dllFileName;
            }
        }

        internal string ClassName
        {
            get
            {
                return this.m_className;
            }
        }
    }
}
