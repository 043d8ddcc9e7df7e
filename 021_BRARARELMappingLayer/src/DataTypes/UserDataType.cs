/*
 * Describes a data type that lives in a separate assembly file located per session. GetAssembly
 * resolves the file name through the session's device data in the root and lib folders and then
 * loads it. Any failure, including a failed session lookup, is wrapped in a RequestException
 * naming the assembly. IsDuplicate lets the type cache accept a repeated definition only when both
 * the type name and the assembly name match exactly.
 */
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Common;
using BRARAREL.MappingLayer.Sessions;
using System;
using System.Reflection;

namespace BRARAREL.MappingLayer.DataTypes
{
    internal class UserDataType : BaseDataType
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(UserDataType));
        private readonly string m_assemblyName = string.Empty;

        internal string AssemblyName
        {
            get { return m_assemblyName; }
        }

        internal UserDataType(string typeName, string assemblyName)
        {
            logger.Info("type: " + typeName + " assembly: " + assemblyName);
            m_typeName = typeName;
            m_assemblyName = assemblyName;
        }

        protected override Assembly GetAssembly(string sessionId)
        {
            Assembly result = null;
            try
            {
                var session = WebTechUDCWrapper.SessionCache.GetSession(sessionId);
                // GetFilePath does not stop on a missing file. Whatever path it returns is passed
                // to LoadFile, and any resulting exception is wrapped below.
                result = Assembly.LoadFile(GetFilePath(m_assemblyName, session.DeviceData));
            }
            catch (Exception err)
            {
                throw new RequestException("Load assembly failed: " + m_assemblyName, err);
            }

            return result;
        }

        private static string GetFilePath(string fileName, DeviceData deviceData)
        {
            string filePath = string.Empty;

            // Both the root and lib folders are passed as candidate locations. A miss is only
            // logged at debug level.
            if (!deviceData.FindFileLocation(fileName, new[] { PathProvider.RootFolder, PathProvider.LibFolder }, out filePath))
            {
                logger.Debug("Can't find '" + fileName + "' file Name");
            }

            return filePath;
        }

        internal override bool IsDuplicate(BaseDataType dataType)
        {
            var result = false;

            // Names are compared ordinally, so a case difference counts as a conflict. Any other
            // BaseDataType subclass is never a duplicate and is logged as an error.
            if (dataType is UserDataType userType)
            {
                result = string.Equals(userType.m_typeName, m_typeName, StringComparison.Ordinal) &&
                         string.Equals(userType.m_assemblyName, m_assemblyName, StringComparison.Ordinal);
            }
            else
            {
                logger.Error("Provided data type is not correct class: " + GetType().Name);
            }

            return result;
        }
    }
}
