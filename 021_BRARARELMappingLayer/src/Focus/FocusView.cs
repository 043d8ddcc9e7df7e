/*
 * Works out how a view-focus request identifies its target: either by an index taken from a focus
 * ID, or by a view-parameter string obtained from a device endpoint. FindIndexedTag treats the
 * endpoint's focusId as a regular expression whose first group is the index. FindIndexedEndpoint
 * handles focusId values in the {'E::...'} form by asking one endpoint for a count and another for
 * the values to compare. The ED-pattern methods resolve a parameter string through a named
 * endpoint, and the PrepareRequest overloads turn the result into the request dictionary. Every
 * regular expression runs with a 200 ms timeout.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text.RegularExpressions;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Common;
using BRARAREL.MappingLayer.EndpointConnector;
using BRARAREL.MappingLayer.Reflection;
using BRARAREL.MappingLayer.Sessions;

namespace BRARAREL.MappingLayer.Focus
{

    /// <summary>
    /// Focus View - internal class
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses",
        Justification = "Is used just to wrap methods for better readability")]
    internal class FocusView
    {
        /// <summary>
        /// Logger - class member
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(FocusView));

        /// <summary>
        /// First pattern match is numerical index.  For example, index = 1 for SP3900_Subsystem.Zone_PowerParameters1.0.
        /// 'Zone_PowerParameters1' is UDT #1 in Subsystem and matches the Endpoint's focusID : 'Zone_PowerParameters...(Indexed)
        /// </summary>
        /// <param name="endpoint">Endpoint</param>
        /// <param name="searchedFocusId">SearchedFocusId</param>
        /// <param name="index">Index</param>
        /// <returns>FindIndexedTag</returns>
        [SuppressMessage("Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity", Justification = "Temporary")]
        internal static bool FindIndexedTag(
            Endpoint endpoint,
            string searchedFocusId,
            out int index)
        {
            // -1 marks 'no index'. PrepareRequest treats any negative index as a request without
            // view parameters.
            var foundIndex = false;
            index = -1;

            if (!string.IsNullOrEmpty(endpoint.focusId))
            {
                // An invalid pattern in focusId throws ArgumentException, which is swallowed and
                // reported as no match.
                try
                {
                    
                    // The endpoint's focusId is itself the pattern, and the match is unanchored,
                    // so it may hit anywhere in the searched ID. For
                    // 'SP3900_Subsystem.Zone_PowerParameters1.0', a pattern whose first group
                    // captures the digit after 'Zone_PowerParameters' yields index 1. A match
                    // timeout raises RegexMatchTimeoutException, which the ArgumentException
                    // handler does not catch.
                    var indexedTagMatch = Regex.Match(searchedFocusId, endpoint.focusId, RegexOptions.None, TimeSpan.FromMilliseconds(200.0));
                    if (indexedTagMatch.Success)
                    {
                        // If the pattern has no first group, Groups[1].Value is empty and parsing
                        // fails. TryParse then leaves index at 0, not -1, so callers must rely on
                        // the return value.
                        if (int.TryParse(indexedTagMatch.Groups[1].Value, out index))
                        {
                            foundIndex = true;
                        }
                        else
                        {
                            logger.Warn("Cannot parse number (index) from Searched Focus ID (Invalid member name) '" +
                                        searchedFocusId + "' with regex '" + endpoint.focusId + "'");
                        }
                    }
                }
                catch (ArgumentException)
                {
                    // no operation
                }
            }

            return foundIndex;
        }

        /// <summary>
        /// Second pattern match is object defined as {'E::focusID.ExtendedPropertiesXPath 'E:NextIndex.UDTCount'} for SP3900_Subsystem.Zone_EPFlags1.0.
        /// The match returns an index via an endpoint GetValue of the count and which is then used to return a matched string by fetching those unique values using a previously defined 'E:NextIndex' endpoint.
        /// For example, return 1 for List 'SP3900_Subsystem.Zone_EPFlags1.0' from count 2 where the 'Zone_EPFlags0' doesn't match the searchFocusId but 'Zone_EPFlags1' does
        /// </summary>
        /// <param name="sessionId">SessionId</param>
        /// <param name="endpoint">Endpoint</param>
        /// <param name="searchedFocusId">SearchedFocusId</param>
        /// <param name="index">Index</param>
        /// <returns>FindIndexedEndpoint</returns>
        [SuppressMessage("Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity", Justification = "Temporary")]
        internal static bool FindIndexedEndpoint(
            string sessionId,
            Endpoint endpoint,
            string searchedFocusId,
            out int index)
        {
            var foundIndex = false;
            index = -1;


            if (!string.IsNullOrEmpty(endpoint.focusId))
            {
                try
                {
                    // The pattern reads focusId as {'E::datum,E::count'}.suffix, or with 'IE::' at
                    // the start. Group 2 is the endpoint that returns the values, the optional
                    // group 4 is the endpoint that returns how many there are, and group 5 is the
                    // trailing word. The dot before the suffix is unescaped and matches any
                    // character. Example: {'E::Names,E::Count'}.0 gives datum_key 'Names',
                    // endpoint_name 'Count' and suffix '0'.
                    var endpointEDMatch = Regex.Match(endpoint.focusId,
                       @"^\{'(E|IE)::([\w]*),?(E::([\w]*))?'\}.(\w*)$", RegexOptions.None,
                        TimeSpan.FromMilliseconds(200.0));
                    if (endpointEDMatch.Success)
                    {
                        string datum_key = endpointEDMatch.Groups[2].Value;
                        // When the optional second endpoint is absent, group 4 is empty and the
                        // count request below is sent with an empty endpoint name.
                        string endpoint_name = endpointEDMatch.Groups[4].Value;
                        string ExtendedPropertiesXPath = endpointEDMatch.Groups[5].Value;

                        // The services for the session's device are resolved again on every call
                        // and are passed to both endpoint requests.
                        var session = MappingLayer.WebTechUDCWrapper.SessionCache.GetSession(sessionId);
                        var servicesId = MappingLayer.WebTechUDCWrapper.EndPointConnector
                            .LoadServicesForDevice(session.DeviceData.DeviceViewSupport);

                        RequestEndpointParameters requestParameters = new RequestEndpointParameters(new Dictionary<string, object>());

                        ReflectionResponse responseProperties =
                            MappingLayer.WebTechUDCWrapper.EndPointConnector.GetOrSetValueComplex(sessionId, "get", endpoint_name, requestParameters, servicesId).Result;

                        // The first returned value must be the count as an integer. A null or
                        // non-numeric value is logged as a warning and the method returns false.
                        if (int.TryParse(responseProperties.Values[0]?.ToString(), out int udtCount))
                        {
                            logger.Info($"Endpoint {endpoint_name} returned indexes count {udtCount}.");

                            // The parameter object is reused. After it is cleared, 'num' carries
                            // every index from 0 to count-1, so a count of 2 sends [0, 1] to the
                            // datum endpoint.
                            requestParameters.Clear();
                            Object[] messages = new Object[udtCount];
                            for (int i = 0; i < udtCount; i++) { messages[i] = i; }
                            requestParameters.AddEndpointParameter("num", messages);

                            // Returns a string of the unique values
                            responseProperties =
                            MappingLayer.WebTechUDCWrapper.EndPointConnector.GetOrSetValueComplex(sessionId, "get", datum_key, requestParameters, servicesId).Result;

                            // The position of a value in the response is taken as the index. Each
                            // value is joined to the suffix with a dot and compared exactly, case
                            // included. With values 'Zone_EPFlags0' and 'Zone_EPFlags1', suffix
                            // '0' and searched ID 'Zone_EPFlags1.0', the second comparison matches
                            // and index becomes 1. The first match wins.
                            for (int i = 0; i < responseProperties.Values.Length; ++i )
                            {
                                var searchedFocusKey = responseProperties.Values[i].ToString() + "." + ExtendedPropertiesXPath;

                                if (searchedFocusKey == searchedFocusId)
                                {
                                    logger.Info($"Endpoint {datum_key} returned value '{responseProperties.Values[i]}' for index {i}.");
                                    foundIndex = true;
                                    index = i;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            logger.Warn($"Expecting number in endpoint '{endpoint_name}' response, but received: {responseProperties.Values[0]}");
                        }
                    }
                }
                catch (Exception exception) when (exception is RequestException or ArgumentException)
                {
                    // Request and argument failures become a warning and a false result; any other
                    // exception leaves the method.
                    logger.Warn($"{exception.GetType()} exception during searching for Focus ID {searchedFocusId} " +
                                "in endpoint with Focus ID " + endpoint.focusId + ": " + exception.Message);
                }
            }

            return foundIndex;

        }

        /// <summary>
        /// Prepare request - parameter definitions must be in sync with
        /// <see cref="FocusViewRequest.CallSetViewFocus"/> routine.
        /// </summary>
        /// <param name="endpointName">EndpointName</param>
        /// <param name="endpoint">Endpoint</param>
        /// <param name="focusId">FocusId</param>
        /// <param name="index">Index</param>
        /// <returns>Request</returns>
        internal static Dictionary<string, object> PrepareRequest(
            string endpointName,
            Endpoint endpoint,
            string focusId,
            int index)
        {
            var request = new Dictionary<string, object>();
            request.Add("ViewId", endpoint.viewId);
            request.Add("Endpoint", endpointName);
            request.Add("InvalidMember", focusId);
            // A negative index means nothing was resolved, so ViewParameters is empty and no Index
            // key is added.
            if (index < 0)
            {
                request.Add("ViewParameters", string.Empty);
            }
            else
            {
                // focusParams is a composite format string with the index as {0}, so 'Zone={0}'
                // with index 3 gives 'Zone=3'. The number is formatted with the current culture.
                if (!string.IsNullOrEmpty(endpoint.focusParams))
                {
                    request.Add("ViewParameters",
                        string.Format(CultureInfo.CurrentCulture, endpoint.focusParams, index));
                }
                else
                {
                    // Without a format string, the index travels separately under 'Index'. This is
                    // the only branch that adds that key.
                    request.Add("ViewParameters", string.Empty);
                    request.Add("Index", index);
                }
            }

            return request;
        }

        /// <summary>
        /// Used when the view parameters were already resolved through an endpoint, as
        /// GetFocusParamsWithEDPattern does. The string is passed through as given, and no Index
        /// key is added.
        /// </summary>
        internal static Dictionary<string, object> PrepareRequest(
        string endpointName,
        Endpoint endpoint,
        string focusId,
        string focusParamsWithEDPattern)
        {
            var request = new Dictionary<string, object>();
            request.Add("ViewId", endpoint.viewId);
            request.Add("Endpoint", endpointName);
            request.Add("InvalidMember", focusId);
            request.Add("ViewParameters", focusParamsWithEDPattern);

            return request;
        }

        /// <summary>
        /// Check focus params string is in EDPattern
        /// </summary>
        /// <param name="focusParams">FocusParams</param>
        /// <param name="endPointName">EndPointName</param>
        /// <returns>Whether focus params is in EDPattern</returns>
        [SuppressMessage("Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity", Justification = "Temporary")]
        internal static bool FocusParamsInEDPattern(
            string focusParams, out string endPointName)
        {
            var endPointParams = false;
            if (focusParams != null)
            {
                // The whole string must be exactly {'E::name'}, with name made of word characters,
                // so {'E::ZoneParams'} yields 'ZoneParams'. {'E::'} also matches and returns true
                // with an empty name. A null input returns false with an empty name.
                var focusParamsMatch = Regex.Match(
                    focusParams, @"^\{'E::([\w]*)'\}$", RegexOptions.None, TimeSpan.FromMilliseconds(200.0));
                endPointParams = focusParamsMatch.Success;
                if (endPointParams)
                {
                    endPointName = focusParamsMatch.Groups[1].Value;
                }
                else
                {
                    endPointName = string.Empty;
                }
            }
            else
            {
                endPointName = string.Empty;
            }

            return endPointParams;
        }



        /// <summary>
        /// Get focus params with ED pattern
        /// </summary>
        /// <param name="sessionId">SessionId</param>
        /// <param name="focusID">FocusID</param>
        /// <param name="searchedFocusID">SearchedFocusID</param>
        /// <param name="endpointName">EndpointName</param>
        /// <param name="focusParamsWithEDPattern">FocusParamsWithEDPattern</param>
        /// <returns>Whether focusParamsWithEDPattern is found</returns>
        [SuppressMessage("Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity", Justification = "Temporary")]
        internal static bool GetFocusParamsWithEDPattern(
            string sessionId,
            string focusID,
            string searchedFocusID,
            string endpointName,
            out string focusParamsWithEDPattern)
        {
            var paramFound = false;
            // All four arguments must be non-null. Otherwise an error is logged and the method
            // returns false with an empty string, without contacting any endpoint.
            if (sessionId != null && focusID != null && searchedFocusID != null && endpointName != null)
            {
                var session = MappingLayer.WebTechUDCWrapper.SessionCache.GetSession(sessionId);
                var servicesId = MappingLayer.WebTechUDCWrapper.EndPointConnector
                    .LoadServicesForDevice(session.DeviceData.DeviceViewSupport);

                RequestEndpointParameters requestParameters = new RequestEndpointParameters(new Dictionary<string, object>());
                // Both IDs are sent as single-element arrays under the keys 'focusID' and
                // 'searchedFocusID'.
                requestParameters.AddEndpointParameter("focusID", new Object[] { focusID });
                requestParameters.AddEndpointParameter("searchedFocusID", new Object[] { searchedFocusID });

                ReflectionResponse responseProperties =
                MappingLayer.WebTechUDCWrapper.EndPointConnector.GetOrSetValueComplex(sessionId, "get", endpointName, requestParameters, servicesId).Result;
                // Only a response of exactly one non-empty string is accepted. Zero or several
                // values, a non-string value or an empty string each log an error and give false
                // with an empty output.
                if (responseProperties.Values.Length == 1)
                {
                    if (responseProperties.Values[0] is string)
                    {
                        string strResult = responseProperties.Values[0].ToString();
                        if (!string.IsNullOrEmpty(strResult))
                        {
                            focusParamsWithEDPattern = strResult;
                            paramFound = true;
                        }
                        else
                        {
                            logger.Error("Focus Params: " + endpointName + " return string value length is zero");
                            focusParamsWithEDPattern = string.Empty;
                        }
                    }
                    else
                    {
                        logger.Error("Focus Params: " + endpointName + " should return string value");
                        focusParamsWithEDPattern = string.Empty;
                    }
                }
                else
                {
                    logger.Error("Focus Params: " + endpointName + " should return string value");
                    focusParamsWithEDPattern = string.Empty;
                }
            }
            else
            {
                logger.Error("Focus Params: error parameter");
                focusParamsWithEDPattern = string.Empty;
            }
            return paramFound;
        }

    }
}
