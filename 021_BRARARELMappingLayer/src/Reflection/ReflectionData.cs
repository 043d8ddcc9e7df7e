using System.Collections.Generic;

using Common = BRARAREL.MappingLayer.Common;
using EndpointConnector = BRARAREL.MappingLayer.EndpointConnector;

namespace BRARAREL.MappingLayer.Reflection
{
    internal class ReflectionData : IReflectionData
    {
        /// <summary>
        /// The original request type identifier.
        /// </summary>
        private readonly string m_requestType;

        /// <summary>
        /// The parameter index.
        /// </summary>
        private int m_parameterIndex;

        /// <summary>
        /// The endpoint description.
        /// </summary>
        private readonly EndpointConnector.EndpointDefinition m_endpointDescription;

        /// <summary>
        /// The endpoint parameters.
        /// </summary>
        private readonly Common.RequestEndpointParameters m_endpointParameters;

        /// <summary>
        /// Session identification.
        /// </summary>
        private readonly string m_sessionId;

        /// <summary>
        /// The original request type identifier.
        /// </summary>
        string IReflectionData.RequestType
        {
            get { return m_requestType; }
        }


        /// <summary>
        /// Empty constructor.
        /// </summary>
        internal ReflectionData()
        {
            ;
        }

        /// <summary>
        /// Constructor to assign all the necessary information with the request type.
        /// </summary>
        /// <param name="requestType">Original request identifier.</param>
        /// <param name="endpointDescription">Reflection's mapping channel endpoint description.</param>
        /// <param name="endpointParameters">Reflection's mapping channel endpoint parameters.</param>
        /// <param name="sessionId">Session identification.</param>
        internal ReflectionData(
            string requestType,
            EndpointConnector.EndpointDefinition endpointDescription,
            Common.RequestEndpointParameters endpointParameters,
            string sessionId)
        {
            m_requestType = requestType;
            m_parameterIndex = -1;
            m_endpointDescription = endpointDescription;
            m_endpointParameters = endpointParameters;
            m_sessionId = sessionId;
        }

        /// <summary>
        /// The request parameter index.
        /// </summary>
        int IReflectionData.ParameterIndex
        {
            get { return m_parameterIndex; }
            set { m_parameterIndex = value; }
        }

        /// <summary>
        /// The reflection call definition.
        /// </summary>
        IList<EndpointConnector.CallDefinition> IReflectionData.CallDefinition
        {
            get { return m_endpointDescription.CallDefinition; }
        }

        /// <summary>
        /// The endpoint parameters.
        /// </summary>
        Common.RequestEndpointParameters IReflectionData.EndpointParameters
        {
            get { return m_endpointParameters; }
        }

        /// <summary>
        /// The blank when error flag.
        /// </summary>
        bool IReflectionData.BlankWhenError
        {
            get { return m_endpointDescription.BlankWhenError; }
        }

        /// <summary>
        /// The reflection fire event identifier.
        /// </summary>
        string IReflectionData.FireEvent
        {
            get { return m_endpointDescription.FireEvent; }
        }

        /// <summary>
        /// Session identification.
        /// </summary>
        string IReflectionData.SessionId
        {
            get { return m_sessionId; }
        }

        /// <summary>
        /// The reflection return type identifier.
        /// </summary>
        string IReflectionData.ReturnTypeId
        {
            get { return m_endpointDescription.ReturnTypeId; }
        }

        /// <summary>
        /// The reflection's mapping channel endpoint description.
        /// </summary>
        EndpointConnector.EndpointDefinition IReflectionData.EndpointDescription
        {
            get { return m_endpointDescription; }
        }
    }
}
