/*
 * Caches data type definitions by type id for later lookup. The two Add overloads build either a
 * type from a type name plus an assembly, or a system type. Each inserts the new type only if the
 * id is new. Re-adding an equal definition succeeds quietly, while a conflicting one returns false
 * and keeps the first entry. Get throws a RequestException for an unknown id rather than returning
 * null.
 */
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using System.Collections.Concurrent;

namespace BRARAREL.MappingLayer.DataTypes
{
    internal class DataTypes
    {
        // <CachedType-Key, CachedType>
        private readonly ConcurrentDictionary<string, BaseDataType> m_typeCache = new ConcurrentDictionary<string, BaseDataType>();

        #region Logger
        private static readonly Logger logger = Logger.GetLogger(typeof(DataTypes));
        #endregion Logger

        #region Internals
        internal bool Add(string typeId, string typeName, string assemblyName)
        {
            bool result = true;

            var newDataType = new UserDataType(typeName, assemblyName);

            if (m_typeCache.TryAdd(typeId, newDataType))
            {
                logger.Debug(typeId + " is added in array of variable types");
            }
            else if (m_typeCache[typeId].IsDuplicate(newDataType))
            {
                logger.Debug("XML definition of type " + typeId + " is already in array of variable types.");
            }
            else
            {
                // A conflicting definition leaves the cached entry in place and reports false.
                result = false;
            }

            return result;
        }

        internal bool Add(string typeId, string typeName)
        {
            bool result = true;

            var newDataType = new SystemDataType(typeName);

            if (m_typeCache.TryAdd(typeId, newDataType))
            {
                logger.Debug(typeId + " is added in array of variable types");
            }
            else if (m_typeCache[typeId].IsDuplicate(newDataType))
            {
                logger.Debug("XML definition of type " + typeId + " is already in array of variable types.");
            }
            else
            {
                result = false;
            }

            return result;
        }

        internal BaseDataType Get(string typeId)
        {
            BaseDataType result = null;

            if (!m_typeCache.TryGetValue(typeId, out result))
            {
                throw new RequestException("Missing type definition for key: " + typeId);
            }

            return result;
        }

        internal void Clear()
        {
            m_typeCache.Clear();
        }

        internal bool Contains(string typeId)
        {
            return m_typeCache.ContainsKey(typeId);
        }
        #endregion Internals
    }
}
