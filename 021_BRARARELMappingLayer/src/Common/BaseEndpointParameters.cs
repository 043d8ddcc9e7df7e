/*
 * Holds a set of named endpoint parameters, each id mapping to an array of values, in a
 * thread-safe dictionary that subclasses can replace. The arrays are read as parallel columns:
 * position i across all keys forms one parameter group. GetParametersValuesCount gives the number
 * of groups, and ContainsParameters looks for a group that matches one from another instance.
 * Adding never overwrites an existing key, and Serialize renders the pairs as comma-separated JSON
 * members.
 */
using BRARAREL.Common.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;
using BRARAREL.MappingLayer.Utilities;

namespace BRARAREL.MappingLayer.Common
{
    /// <summary>
    ///     This class defines types for EndPointUpdate class.
    /// </summary>
    internal class BaseEndpointParameters
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(BaseEndpointParameters));

        /// <summary>
        /// Protected so subclass constructors can swap in a new dictionary. It starts empty, so
        /// every member works before anything is added.
        /// </summary>
        protected ConcurrentDictionary<string, object[]> m_EndpointParameters = new ConcurrentDictionary<string, object[]>();

        /// <summary>
        /// Returns the live dictionary, not a copy, so changes made through it affect this
        /// instance.
        /// </summary>
        internal ConcurrentDictionary<string, object[]> EndpointParameters
        {
            get { return m_EndpointParameters; }
        }

        internal int Count
        {
            get { return m_EndpointParameters.Count; }
        }

        internal BaseEndpointParameters()
        {
        }

        /// <summary>
        ///     Construction of endpoint parameter from dictionary
        /// </summary>
        /// <param name="endPointParameters">Dictionary of input endpoint parameters</param>
        internal BaseEndpointParameters(IDictionary<string, object[]> endPointParameters)
        {
            // A null source is not an error: the instance keeps its empty dictionary and only logs
            // at debug level.
            if (endPointParameters != null)
            {
                // Copies the caller's key/array pairs into a new dictionary; the arrays themselves
                // are shared, not cloned.
                m_EndpointParameters = new ConcurrentDictionary<string, object[]>(endPointParameters);
            }
            else
            {
                logger.Debug("Input end point parameters are null.");
            }
        }

        /// <summary>
        ///     Clear member array of ENDPOINT parameters.
        /// </summary>
        internal void Clear()
        {
            m_EndpointParameters.Clear();
        }

        internal bool Contains(string parameterId)
        {
            return m_EndpointParameters.ContainsKey(parameterId);
        }

        /// <summary>
        /// Returns the stored array itself, so writes into it change this instance. An unknown id
        /// gives a fresh empty array instead of null.
        /// </summary>
        internal object[] GetParameterValues(string parameterId)
        {
            if (m_EndpointParameters.ContainsKey(parameterId))
            {
                return m_EndpointParameters[parameterId];
            }
            return new object[0];
        }

        /// <summary>
        ///     Retrieves maximal length of parameter array
        /// </summary>
        /// <returns> Return maximal length of parameter array </returns>
        internal int GetParametersValuesCount()
        {
            // Gives the longest array length across all keys, counting null arrays as 0. For
            // example, {a:[1,2], b:[3]} gives 2. The empty check is needed because Max throws on
            // an empty sequence.
            return !m_EndpointParameters.Any()
                ? 0
                : m_EndpointParameters.Max(param => param.Value?.Length ?? 0);
        }

        /// <summary>
        ///     Add parameters and their values 
        /// </summary>
        /// <param name="parameterId">Parameter name</param>
        /// <param name="parameterValues">Parameter values</param>
        internal void AddEndpointParameter(string parameterId, object[] parameterValues)
        {
            // TryAdd keeps the first array for a key. A second add with the same id is dropped and
            // only logged as a warning.
            if (m_EndpointParameters.TryAdd(parameterId, parameterValues))
            {
                logger.Debug(parameterId + " is added in array of end point parameters");
            }
            else
            {
                logger.Warn(parameterId + " is already in array of end point parameters");
            }
        }

        /// <summary>
        /// Wraps a single flag as a one-element array, which is one group.
        /// </summary>
        internal void AddEndpointParameter(string parameterId, bool parameterValue)
        {
            AddEndpointParameter(parameterId, new object[] { parameterValue });
        }

        /// <summary>
        ///     Serialize member endpoint parameters to a JSON object.
        /// </summary>
        /// <returns>String of member endpoint parameters  in JSON format </returns>
        internal string Serialize()
        {
            var serializer = new JavaScriptSerializer();
            var builder = new StringBuilder();
            foreach (var endpointParameter in m_EndpointParameters)
            {
                // An entry is skipped only when its key is empty and its value is null.
                if (endpointParameter.Key.Length > 0 || endpointParameter.Value != null)
                {
                    // joint next parameter
                    if (builder.Length > 0)
                    {
                        builder.Append(',');
                    }

                    builder.Append('\"')
                           .Append(endpointParameter.Key)
                           .Append("\":")
                           .Append(serializer.Serialize(endpointParameter.Value));
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Finds the first group here whose named parameters all equal group index_B of the other
        /// instance. It returns that position through index, or -1 and false. Value and Dirty are
        /// left out of the comparison, so they act as payload rather than identity.
        /// </summary>
        internal bool ContainsParameters(BaseEndpointParameters endpointParameters_B, int index_B, out int index)
        {
            index = -1;
            int maxParamA;
            // The group count comes from the Value array when there is one, otherwise from the
            // longest array.
            if (m_EndpointParameters.ContainsKey(Constants.END_POINT.VALUE))
            {
                // There is array Value!!!
                maxParamA = m_EndpointParameters[Constants.END_POINT.VALUE].Length;
            }
            else
            {
                maxParamA = GetParametersValuesCount();
            }
            for (int i = 0; i < maxParamA; i++)
            {
                bool same = true;

                // check named parameters only - numeric Value
                foreach (KeyValuePair<string, object[]> item in endpointParameters_B.EndpointParameters)
                {
                    if (item.Key != Constants.END_POINT.VALUE && item.Key != Constants.END_POINT.DIRTY)
                    {
                        // A missing key, a null array or a too-short array counts as a mismatch.
                        // Example: with A {id:[1,2]} and B {id:[2]}, index_B 0 fails at i=0 and
                        // matches at i=1.
                        if (!m_EndpointParameters.ContainsKey(item.Key) ||
                            m_EndpointParameters[item.Key] == null ||
                            i >= m_EndpointParameters[item.Key].Length ||
                            !Equal.areEqual(m_EndpointParameters[item.Key][i], item.Value[index_B]))
                        {
                            same = false;
                            break;
                        }
                    }
                }

                // If B has only Value or Dirty keys, nothing is compared and group 0 matches
                // whenever A has any group.
                if (same)
                {
                    index = i;
                    break;
                }
            }
            return index != -1;
        }
    }
}
