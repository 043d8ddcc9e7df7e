/*
 * Resolves a configured type name to a System.Type once and caches it. GetSystemType asks the
 * subclass for an assembly through GetAssembly, looks the name up there ignoring case, and stores
 * the result in m_systemType so later calls skip the lookup. Subclasses set m_typeName and decide
 * when two data types count as duplicates.
 */
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using System;
using System.Linq;
using System.Reflection;

namespace BRARAREL.MappingLayer.DataTypes
{
    /// <summary>
    /// Base DataType.
    /// </summary>
    abstract class BaseDataType
    {
        protected string m_typeName = string.Empty;
        private static readonly Logger logger = Logger.GetLogger(typeof(BaseDataType));
        protected System.Type m_systemType;
        internal string TypeName
        {
            get
            {
                return m_typeName;
            }
        }

        internal System.Type GetSystemType(string sessionId)
        {
            // The cache is filled on first success only; a failed lookup throws and leaves
            // m_systemType null, so the next call tries again.
            if (m_systemType == null)
            {
                Assembly assembly = GetAssembly(sessionId);
                if (assembly != null)
                {
                    try
                    {
                        // throwOnError true makes a missing type throw, and the catch wraps it
                        // with the type and assembly names; ignoreCase true lets "system.string"
                        // match System.String.
                        m_systemType = assembly.GetType(m_typeName, true, true);
                        logger.Info($"type: '{m_systemType}' from: '{m_typeName}' in session: '{sessionId}'");
                    }
                    catch (Exception exception)
                    {
                        throw new RequestException($"Type is not loaded, type: {m_typeName} assembly: {assembly.FullName}", exception);
                    }
                }
                else
                {
                    // A null assembly from the subclass is treated as an error, not as an empty
                    // result.
                    throw new RequestException("Assembly is not loaded.");
                }
            }
            return m_systemType;
        }

        #region Virtual methods

        /// <summary>
        /// GetAssembly.
        /// </summary>
        /// <returns>It returns null.</returns>
        protected abstract Assembly GetAssembly(string sessionId);

        internal abstract bool IsDuplicate(BaseDataType dataType);

        #endregion
    }
}
