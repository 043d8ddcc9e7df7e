/*
 * Collects the outcome of one reflection call: return values and errors in arrays sized by Init,
 * and named output parameters, each holding one value slot per parameter value index. Callers
 * first call Init with the number of parameter value sets, then fill slots with
 * AddOutputParameter, optionally merge request parameters, and finally read everything through
 * GetValuesAndOutputParams or GetLoggingResults. A slot index outside its array does not throw to
 * the caller; it is logged and sets ErrorState instead.
 */
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Utilities;
using System.Collections.Generic;
using System.Linq;

namespace BRARAREL.MappingLayer.Reflection
{
    internal class ReflectionResponse
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(ReflectionResponse));

        /// <summary>
        /// Output parameter name mapped to its values, where position i holds the value for
        /// parameter value index i.
        /// </summary>
        IDictionary<string, object[]> m_outputParams = new Dictionary<string, object[]>();
        private int m_parametersValuesCount;
        internal int ParametersValuesCount
        {
            get { return m_parametersValuesCount; }
        }

        bool m_ErrorState;

        bool m_HasReturnValue;

        /// <summary>
        /// One-element defaults serve the zero-count case, because Init only replaces these arrays
        /// when the count is non-zero.
        /// </summary>
        object[] m_Values = new object[1];
        object[] m_Errors = new object[1];

        /// <summary>
        /// With a count of 3, Values and Errors become fresh three-slot arrays; with 0 the existing
        /// arrays stay. ErrorState is cleared, but output parameters and HasReturnValue are left as
        /// they were.
        /// </summary>
        internal void Init(int parametersValuesCount)
        {
            m_parametersValuesCount = parametersValuesCount;
            m_ErrorState = false;
            if (m_parametersValuesCount != 0)
            {
                m_Values = new object[m_parametersValuesCount];
                m_Errors = new object[m_parametersValuesCount];
            }
        }

        internal void AddOutputParameter(string paramName, object paramValue, int index)
        {
            try
            {
                // An existing name reuses its array; a new name gets an array of
                // ParametersValuesCount slots, or a single slot when that count is zero.
                if (m_outputParams.TryGetValue(paramName, out object[] value))
                {
                    value[index] = paramValue;
                }
                else
                {
                    if (m_parametersValuesCount == 0)
                    {
                        value = new object[1];
                    }
                    else
                    {
                        value = new object[m_parametersValuesCount];
                    }
                    value[index] = paramValue;
                    // The name is added only after the slot write succeeds, so a failing index
                    // never leaves a new empty entry behind.
                    m_outputParams.Add(paramName, value);
                }
            }
            catch (System.IndexOutOfRangeException e)
            {
                // Reached when index is outside the array, for example index 1 while the count is
                // 0 and the array has one slot.
                logger.Error("paramName: " + paramName, e);
                m_ErrorState = true;
            }
        }
        internal void AddRequestParameters(IDictionary<string, object[]> parameters)
        {
            // ToDictionary throws ArgumentException if a request parameter name is already present
            // among the output parameters.
            m_outputParams = m_outputParams.Concat(parameters).ToDictionary(x => x.Key, x => x.Value);
        }
        internal bool ErrorState
        {
            get { return m_ErrorState; }
            set { m_ErrorState = value; }
        }

        internal bool HasReturnValue
        {
            get { return m_HasReturnValue; }
            set { m_HasReturnValue = value; }
        }

        internal object[] Values
        {
            get { return m_Values; }
        }

        internal object[] Errors
        {
            get { return m_Errors; }
        }

        internal IDictionary<string, object[]> OutputParameters
        {
            get { return m_outputParams; }
        }

        /// <summary>
        /// Return values go under the key "value" ahead of the output parameters; if an output
        /// parameter is already named "value", the error is logged and that parameter is kept
        /// instead.
        /// </summary>
        internal IDictionary<string, object[]> GetValuesAndOutputParams()
        {
            var retVal = new Dictionary<string, object[]>();
            if (HasReturnValue)
            {
                if (!OutputParameters.ContainsKey("value"))
                {
                    retVal.Add("value", Values);
                }
                else
                {
                    logger.Error("response already contains values!");
                }
            }

            retVal = retVal.Concat(OutputParameters).ToDictionary(x => x.Key, x => x.Value);
            return retVal;
        }

        /// <summary>
        /// In error state only non-null entries of Errors are written, each as "ERROR: x ".
        /// Otherwise return values are written, braced only when there are several, so Values {"a",
        /// null} gives "{a}{null}", each passed through CutTooLongLogData with 500; then every
        /// output parameter is appended as its name and JSON array.
        /// </summary>
        internal string GetLoggingResults()
        {
            string logData = string.Empty;
            if (ErrorState)
            {
                foreach (var value in Errors)
                {
                    if (value != null)
                    {
                        logData = logData + "ERROR: " + value.ToString() + " ";
                    }
                }
            }
            else
            {
                if (HasReturnValue)
                {
                    //Return value (can be multiple)
                    foreach (var value in Values)
                    {
                        logData += ((Values.Length > 1) ? "{" : "") +
                                   ((value == null) ? "null" : Convert.CutTooLongLogData(value.ToString(), 500)) +
                                   ((Values.Length > 1) ? "}" : "");
                    }
                }

                if (OutputParameters.Count > 0)
                {
                    logData += " for parameters: {";
                    foreach (var kvp in OutputParameters)
                    {
                        var json = new System.Web.Script.Serialization.JavaScriptSerializer();

                        string jsonString = json.Serialize(kvp.Value);

                        logData = logData + kvp.Key + ": " + jsonString + "; ";
                    }
                    logData += "}";
                }
            }
            return logData;
        }
    }
}
