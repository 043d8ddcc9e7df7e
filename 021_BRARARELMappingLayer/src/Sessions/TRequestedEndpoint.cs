/*
 * Pairs an endpoint request name with its parameters and supplies an equality comparer for these
 * pairs. Two pairs are equal when their names match and their parameter sets hold the same number
 * of entries, with each key of the first found in the second with equal values. Hashing uses the
 * name alone, so equal pairs always share a hash, while endpoints that differ only in parameters
 * share a bucket and are told apart by Equals.
 */
namespace BRARAREL.MappingLayer.Sessions
{
    using Common;
    using BRARAREL.Common.Exception;
    using BRARAREL.Common.Logging;
    using BRARAREL.MappingLayer.Utilities;
    using System.Collections.Generic;

    /// <summary>
    /// It represents the endpoint structure which is material for the KEG and push updates.
    /// </summary>
    internal struct TRequestedEndpoint
    {
        /// <summary>
        /// The endpoint request name.
        /// </summary>
        internal string name;

        /// <summary>
        /// Additional parameters necessary for service calls.
        /// </summary>
        internal RequestEndpointParameters parameters;

        internal TRequestedEndpoint(string requestEndPointKey, RequestEndpointParameters requestEndPointVal)

        {
            name = requestEndPointKey;
            parameters = requestEndPointVal;
        }

    }

    internal class TRequestedEndpointComparer : IEqualityComparer<TRequestedEndpoint>
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(TRequestedEndpointComparer));

        /// <summary>
        /// A null name on either side is logged and throws PRIVADORGeneralException. Null
        /// parameters count as zero entries, so a null set and an empty one compare equal: for x
        /// null and y empty, both counts are 0 and the x-null branch returns true.
        /// </summary>
        public bool Equals(TRequestedEndpoint x, TRequestedEndpoint y)
        {
            bool retVal = true;

            if (x.name == null || y.name == null)
            {
                var errMsg = "Endpoint name can't be null";
                logger.Error(errMsg);

                throw new PRIVADORGeneralException(errMsg);
            }

            if (x.name != y.name)
            {
                retVal = false;
            }
            else
            {
                var xParamCount = x.parameters == null ? 0 : x.parameters.Count;
                var yParamCount = y.parameters == null ? 0 : y.parameters.Count;

                if (x.parameters == null && y.parameters == null)
                {
                    retVal = true;
                }
                else if (xParamCount != yParamCount)
                {
                    retVal = false;
                }
                else if (x.parameters == null || x.parameters.Count == 0)
                {
                    retVal = true;
                }
                else
                {
                    // Each key of x must exist in y with values that Equal.areEqual accepts; the
                    // first missing key or mismatch stops the loop with false.
                    foreach (var xkv in x.parameters.EndpointParameters)
                    {
                        object[] yParamVal;

                        if (y.parameters != null && y.parameters.EndpointParameters.TryGetValue(xkv.Key, out yParamVal))
                        {
                            retVal = Equal.areEqual(xkv.Value, yParamVal);

                            if (retVal)
                            {
                                continue;
                            }
                        }

                        retVal = false;

                        break;
                    }
                }
            }

            return retVal;

        }

        public int GetHashCode(TRequestedEndpoint obj)
        {
            // Name-only hashing matches Equals, which never returns true for different names.
            return obj.name.GetHashCode();
        }
    }
}
