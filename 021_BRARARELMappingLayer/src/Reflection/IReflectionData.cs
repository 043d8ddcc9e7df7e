using BRARAREL.MappingLayer.Common;
using BRARAREL.MappingLayer.EndpointConnector;
using System.Collections.Generic;

namespace BRARAREL.MappingLayer.Reflection
{
    internal interface IReflectionData
    {
        string RequestType { get; }
        int ParameterIndex { get; set; }
        IList<CallDefinition> CallDefinition { get; }
        RequestEndpointParameters EndpointParameters { get; }
        bool BlankWhenError { get; }
        string FireEvent { get; }
        string SessionId { get; }
        string ReturnTypeId { get; }
        EndpointDefinition EndpointDescription { get; }
    }
}
