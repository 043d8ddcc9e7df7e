using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;

namespace BRARAREL.MappingLayer.Common
{
    /// <summary>
    /// Container for request end point keyName and end point parameters.
    /// </summary>
    internal class RequestEndpointParameters : BaseEndpointParameters
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(RequestEndpointParameters));

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestEndpointParameters" />
        /// with endpoint parameters in dictionary.
        /// </summary>
        /// <param name="requestEndPoint">The request end point.</param>
        internal RequestEndpointParameters(Object requestEndPoint)
        {
            foreach (var item in requestEndPoint as IDictionary<string, Object>)
            {
                this.AddEndpointParameter(item.Key, item.Value as object[]);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestEndpointParameters"/> class
        /// with endpoint parameters in concurrent dictionary. 
        /// </summary>
        /// <param name="requestEndPoint">The request end point.</param>
        internal RequestEndpointParameters(ConcurrentDictionary<string, object[]> requestEndPoint)
        {
            foreach (var item in requestEndPoint)
            {
                this.AddEndpointParameter(item.Key, item.Value);
            }
        }
        
        /// <summary>
        /// Gets the indexed value of parameter.
        /// </summary>
        /// <param name="parameterId">The parameter identifier.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        /// <exception cref="RequestException"></exception>
        internal Object GetParameterValue(string parameterId, int index)
        {
            Object parameterValue = null;

            if (m_EndpointParameters[parameterId].Length == 1)
            {
                parameterValue = m_EndpointParameters[parameterId][0];
            }
            else
            {
                try
                {
                    parameterValue = m_EndpointParameters[parameterId][index];
                }
                catch (IndexOutOfRangeException e)
                {
                    logger.Error(e.Message, e);
                    throw new RequestException(String.Format(CultureInfo.CurrentCulture, Constants.ERRORS.INVALID_INDEX, index));
                }
            }

            return parameterValue;
        }
    }
}
