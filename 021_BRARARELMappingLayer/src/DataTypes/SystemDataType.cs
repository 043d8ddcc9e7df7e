/*
 * Describes a type that is looked up in the mscorlib assembly referenced by the executing
 * assembly, and treats two data types as duplicates when their type names match exactly.
 */
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using System;
using System.Reflection;

namespace BRARAREL.MappingLayer.DataTypes
{
    class SystemDataType : BaseDataType
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(SystemDataType));

        protected override Assembly GetAssembly(string sessionId)
        {
            Assembly assembly = null;
            // Scans every reference; if none is named mscorlib the result stays null, which makes
            // GetSystemType throw a RequestException.
            foreach (AssemblyName assemblyName in Assembly.GetExecutingAssembly().GetReferencedAssemblies())
            {
                if (assemblyName.Name == "mscorlib")
                {
                    assembly = Assembly.Load(assemblyName);
                }
            }

            return assembly;
        }

        internal SystemDataType(string typeName)
        {
            logger.Info("type: " + typeName);
            this.m_typeName = typeName;
        }

        internal override bool IsDuplicate(BaseDataType dataType)
        {
            bool isDuplicate = false;

            if (dataType != null)
            {
                // Ordinal comparison is case-sensitive, so "System.Int32" and "system.int32" are
                // not duplicates, even though the type lookup ignores case.
                isDuplicate = string.Equals(dataType.TypeName, this.m_typeName, StringComparison.Ordinal);
            }
            else
            {
                // A null argument is logged and counts as not a duplicate.
                logger.Error("Provided datatype is null.");
            }

            return isDuplicate;
        }
    }
}
