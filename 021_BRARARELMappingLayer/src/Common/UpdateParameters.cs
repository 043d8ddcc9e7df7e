/*
 * Extends the endpoint parameter set with merging, removal and a dirty-flag override for update
 * requests. JoinOrUpdate folds another instance into this one. When neither side has a Value key,
 * whole arrays are replaced key by key. Otherwise groups are matched by their named parameters:
 * matched groups get their Value and Dirty entries overwritten, and unmatched groups are appended
 * as new columns. Merging pads arrays with nulls and also resizes the other instance's arrays.
 * Remove deletes matched groups column by column, and GetDataForUpdate builds the data sent for an
 * update.
 */
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Utilities;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace BRARAREL.MappingLayer.Common
{
    internal class UpdateParameters : BaseEndpointParameters
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(UpdateParameters));

        /// <summary>
        /// When set, GetDataForUpdate adds an ignoreDirty flag. JoinOrUpdate copies it only when
        /// the merged instance has it set, so once true it stays true through merges.
        /// </summary>
        internal bool IgnoreDirty { get; set; }

        internal UpdateParameters()
        {
        }

        /// <summary>
        ///     Construction of endpoint parameter from dictionary
        /// </summary>
        /// <param name="endPointParameters">Dictionary of input endpoint parameters</param>
        internal UpdateParameters(IDictionary<string, object[]> endPointParameters)
        {
            // The parameterless base constructor has already run, so this replaces its empty
            // dictionary with a copy of the input pairs.
            if (endPointParameters != null)
            {
                m_EndpointParameters = new ConcurrentDictionary<string, object[]>(endPointParameters);
            }
            else
            {
                logger.Debug("Input end point parameters are null.");
            }
        }

        /// <summary>
        ///     Deep copy of end point parameters
        /// </summary>
        internal UpdateParameters DeepCopy()
        {
            var endpointParameters = new UpdateParameters();

            foreach (var item in m_EndpointParameters)
            {
                // Each array is copied element by element, so resizing or writing slots in the
                // copy leaves this instance untouched. The elements themselves are shared.
                object[] arrayCopy = new object[item.Value.Length];
                for (int i = 0; i < item.Value.Length; i++)
                {
                    arrayCopy[i] = item.Value[i];
                }
                endpointParameters.AddEndpointParameter(item.Key, arrayCopy);
            }

            endpointParameters.IgnoreDirty = IgnoreDirty;

            return endpointParameters;
        }

        /// <summary>
        /// Returns true when the merge changed anything here, or when the other instance asks to
        /// ignore dirty state.
        /// </summary>
        internal bool JoinOrUpdate(UpdateParameters endpointParameters_B)
        {
            bool result = false;
            //only has one group-mix two list
            bool hasValueA = Contains(Constants.END_POINT.VALUE);
            bool hasValueB = endpointParameters_B.Contains(Constants.END_POINT.VALUE);
            int endParamGroupNum_A = m_EndpointParameters.Count;
            int endParamGroupNum_B = endpointParameters_B.m_EndpointParameters.Count;

            // The key-by-key path needs both sides non-empty and without a Value array. For
            // example, A {id:[1]} with B {id:[2]} replaces id with [2]. A Value key on either side
            // forces group matching instead.
            if (endParamGroupNum_A >= 1 && !hasValueA && endParamGroupNum_B >= 1 && !hasValueB)
            {
                result = SimpleMix(endpointParameters_B);
            }
            else
            {
                result = JoinOrUpdateSimple(endpointParameters_B);
            }

            if (endpointParameters_B.IgnoreDirty)
            {
                result = true;
                IgnoreDirty = endpointParameters_B.IgnoreDirty;
            }
            return result;
        }

        /// <summary>
        /// For each key of the other instance, stores its array here when the key is missing or the
        /// arrays differ. The array object itself is stored, not a copy, and keys present only here
        /// are kept.
        /// </summary>
        private bool SimpleMix(UpdateParameters endpointParameters_B)
        {
            bool result = false;

            foreach (var item in endpointParameters_B.m_EndpointParameters)
            {
                object[] valueExistA;
                if (m_EndpointParameters.TryGetValue(item.Key, out valueExistA))
                {
                    if (!Equal.areEqual(valueExistA, item.Value))
                    {
                        m_EndpointParameters[item.Key] = item.Value;
                        result = true;
                    }
                }
                else
                {
                    m_EndpointParameters.TryAdd(item.Key, item.Value);
                    result = true;
                }
            }

            return result;
        }

        private bool JoinOrUpdateSimple(UpdateParameters endpointParameters_B)
        {
            bool result = false;
            // Pads every array here to the longest length. It then adds null-filled arrays of that
            // length for keys only B has, so every key of B can be indexed here.
            int oldSize = GetParametersValuesCount();
            ResizeParameters(oldSize);
            AddEndpointParameters(endpointParameters_B.EndpointParameters.Keys, oldSize);
            int maxParamB;
            // This pads the argument's own arrays to its longest length, so item.Value[index_B]
            // below stays in range for every key.
            endpointParameters_B.UpdateParametersSize(out maxParamB);

            // compare all parameters
            for (int index_B = 0; index_B < maxParamB; index_B++)
            {
                int index_A;
                if (ContainsParameters(endpointParameters_B, index_B, out index_A))
                {
                    result |= UpdateParameterValues(Constants.END_POINT.VALUE, endpointParameters_B, index_B, index_A);
                    result |= UpdateParameterValues(Constants.END_POINT.DIRTY, endpointParameters_B, index_B, index_A);
                }
                else
                {
                    // Different value parameters - add
                    // Increase size of all parameters
                    ResizeParameters(oldSize + 1);

                    // Every array here has just grown by one null slot. B's values for this group
                    // go into that new slot, while keys only A has stay null there.
                    foreach (var item in endpointParameters_B.m_EndpointParameters)
                    {
                        // GetParameterValues returns the freshly resized stored array, so the
                        // write lands in this instance.
                        GetParameterValues(item.Key)[oldSize] = item.Value[index_B];
                    }
                    oldSize++;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Creates a null-filled array of the given length for each id not yet present; existing
        /// keys are left alone.
        /// </summary>
        private void AddEndpointParameters(IEnumerable<string> parameters, int size)
        {
            foreach (var parameter in parameters)
            {
                if (!Contains(parameter))
                {
                    AddEndpointParameter(parameter, new object[size]);
                }
            }
        }

        /// <summary>
        /// Copies B's entry at index_B into slot index_A here when the two differ. If B lacks the
        /// id, nothing happens and false is returned. The id must exist here, which
        /// JoinOrUpdateSimple ensures by adding B's keys first.
        /// </summary>
        private bool UpdateParameterValues(string parameterId, BaseEndpointParameters endpointParameters_B, int index_B, int index_A)
        {
            bool result = false;
            if (endpointParameters_B.Contains(parameterId))
            {
                object[] pValuesA = GetParameterValues(parameterId);
                object[] pValuesB = endpointParameters_B.GetParameterValues(parameterId);
                if (!Equal.areEqual(pValuesA[index_A], pValuesB[index_B]))
                {
                    pValuesA[index_A] = pValuesB[index_B];
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Pads all arrays to the longest length, reports that length through maxParam, and returns
        /// whether any array changed.
        /// </summary>
        internal bool UpdateParametersSize(out int maxParam)
        {
            maxParam = GetParametersValuesCount();
            return ResizeParameters(maxParam);
        }

        /// <summary>
        /// Array.Resize builds a new array, padded with null or truncated, so it has to be stored
        /// back into the dictionary. Arrays that already have newSize are left untouched.
        /// </summary>
        private bool ResizeParameters(int newSize)
        {
            bool result = false;
            foreach (var key in m_EndpointParameters.Keys)
            {
                var pValues = m_EndpointParameters[key];
                if (pValues.Length != newSize)
                {
                    System.Array.Resize(ref pValues, newSize);
                    m_EndpointParameters[key] = pValues;
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        ///     Retrieves update parameters data object
        /// </summary>
        /// <returns>
        ///     Returns update parameters data object
        ///     {
        ///         "inuPreset": [ 1 ],
        ///         "updatedVariableId" : [ 3 ],
        ///         "currentValueId": [ 5 ],
        ///         "currentValueItemId": [ 0 ]
        ///     }
        /// </returns>
        internal object GetDataForUpdate()
        {
            // Builds a new dictionary so the flag can be added without altering the stored
            // parameters; the arrays are the stored ones. Because of TryAdd, an existing
            // ignoreDirty parameter is not overwritten.
            ConcurrentDictionary<string, object> propertyData = new ConcurrentDictionary<string, object>();
            foreach (var item in EndpointParameters)
            {
                propertyData.TryAdd(item.Key, item.Value);
            }

            if (IgnoreDirty)
            {
                propertyData.TryAdd("ignoreDirty", true);
            }
            return propertyData;
        }

        /// <summary>
        /// Remove parameters from endpoint parameters. Return true if endpoint group is empty and should be removed completly.
        /// </summary>
        /// <param name="parameters">Parameters and the values to remove</param>
        /// <returns>Return true if endpoint group is empty</returns>
        internal bool Remove(BaseEndpointParameters parameters)
        {
            // For each group of the argument, finds the matching group here and removes that
            // position from every array; unmatched groups are only logged. Example: this
            // {id:[1,2,3]} with argument {id:[2]} leaves {id:[1,3]} and returns false.
            int updateGroupCount = parameters.GetParametersValuesCount();
            for (int index = 0; index < updateGroupCount; index++)
            {
                int foundIndex;
                if (ContainsParameters(parameters, index, out foundIndex))
                {
                    foreach (var item in m_EndpointParameters)
                    {
                        m_EndpointParameters[item.Key] = ArrayRemoveAt(item.Value, foundIndex);
                    }
                }
                else
                {
                    logger.Debug("Parameters not found");
                }
            }

            // Only the first enumerated entry is inspected. It reflects every group when all
            // arrays have the same length.
            return m_EndpointParameters.First().Value.Length == 0;
        }

        /// <summary>
        /// Returns a new array one element shorter: the elements before index, then the elements
        /// after it shifted down. Example: [a,b,c] with index 1 copies [a] then [c], giving [a,c].
        /// Index 0 or the last index skips one of the copies.
        /// </summary>
        internal static object[] ArrayRemoveAt(object[] src, int index)
        {
            var dest = new object[src.Length - 1];
            if (index > 0)
                System.Array.Copy(src, 0, dest, 0, index);

            if (index < src.Length - 1)
                System.Array.Copy(src, index + 1, dest, index, src.Length - index - 1);

            return dest;
        }
    }
}
