using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using BRARAREL.Common.Base;
using BRARAREL.Common.Exception;
using BRARAREL.Common.FileTransfer;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Common;
using BRARAREL.MappingLayer.EndpointConnector;
using Convert = BRARAREL.MappingLayer.Utilities.Convert;

namespace BRARAREL.MappingLayer.Reflection
{
    /// <summary>
    /// Runs the call chain of an endpoint definition on a startpoint object: each Member or Method
    /// element works on the result of the one before, the last one gives the value (or takes it on set).
    /// </summary>
    internal static class ReflectionSupport
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(ReflectionSupport));
        private const BindingFlags MEMBER_FLAGS = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Invokes the endpoint once per index of the request's parameter values.
        /// </summary>
        internal static async Task<ReflectionResponse> InvokeOnExisting(object startpointModule, Type moduleType, EndpointDefinition endpointDefinition,
            string requestType, RequestEndpointParameters endpointParameters, string sessionId)
        {
            IReflectionData data = new ReflectionData(requestType, endpointDefinition, endpointParameters, sessionId);
            int count = Math.Max(1, endpointParameters?.GetParametersValuesCount() ?? 0);
            var response = new ReflectionResponse();
            response.Init(count);
            response.HasReturnValue = requestType != Constants.REQUEST_TYPES.SET;
            bool called = false;

            for (int index = 0; index < count; index++)
            {
                data.ParameterIndex = index;
                if (IsSkipped(startpointModule, data.EndpointDescription))
                {
                    logger.Debug("Call skipped for communication error: " + endpointDefinition);
                    continue;
                }

                try
                {
                    object value = await InvokeChain(startpointModule, moduleType, data, response).ConfigureAwait(true);
                    response.Values[index] = response.HasReturnValue ? ApplyReturnType(value, data) : value;
                    called = true;
                }
                catch (Exception exc) when (exc is TargetInvocationException || exc is ArgumentException || exc is InvalidCastException
                    || exc is NullReferenceException || exc is MissingMemberException || exc is KeyNotFoundException || exc is RequestException
                    || exc is PRIVADORGeneralException || exc is ExternalException || exc is InvalidOperationException || exc is NotSupportedException
                    || exc is TargetParameterCountException || exc is FormatException)
                {
                    Exception cause = exc is TargetInvocationException && exc.InnerException != null ? exc.InnerException : exc;
                    logger.Error("Call of endpoint failed (" + endpointDefinition + "): " + cause.Message, cause);
                    if (data.BlankWhenError)
                    {
                        response.Values[index] = string.Empty;
                    }
                    else
                    {
                        response.ErrorState = true;
                        response.Errors[index] = cause.Message;
                    }
                }
            }

            if (called && requestType != Constants.REQUEST_TYPES.GET && !string.IsNullOrEmpty(data.FireEvent))
            {
                foreach (string eventId in data.FireEvent.Split(Constants.EVENT_ID_SEPARATOR))
                {
                    WebTechUDCWrapper.EventDispatch(sessionId, eventId, false);
                }
            }
            return response;
        }

        private static bool IsSkipped(object startpointModule, EndpointDefinition definition)
        {
            var startpoint = startpointModule as Startpoint;
            var startpoint2 = startpointModule as Startpoint2;
            return (definition.SkipWhenCommError && startpoint != null && startpoint.IsCommunicationError())
                || (definition.SkipWhenModuleACommError && startpoint2 != null && startpoint2.IsCommunicationErrorModuleA())
                || (definition.SkipWhenModuleBCommError && startpoint2 != null && startpoint2.IsCommunicationErrorModuleB());
        }

        private static async Task<object> InvokeChain(object startpointModule, Type type, IReflectionData data, ReflectionResponse response)
        {
            DataTypes.DataTypes dataTypes = WebTechUDCWrapper.EndPointConnector.DataTypes(data.SessionId);
            var toRelease = new List<object>();
            object current = startpointModule;
            object result = null;
            try
            {
                for (int k = 0; k < data.CallDefinition.Count; k++)
                {
                    CallDefinition call = data.CallDefinition[k];
                    bool last = k == data.CallDefinition.Count - 1;
                    result = call.ElementType == CallDefinition.OperationType.member
                        ? InvokeMember(startpointModule, current, type, call, last && data.RequestType == Constants.REQUEST_TYPES.SET, data)
                        : await InvokeMethod(startpointModule, current, type, call, data, dataTypes, response).ConfigureAwait(true);

                    if (call.ReleaseCOM && result != null && Marshal.IsComObject(result))
                    {
                        toRelease.Add(result);
                    }
                    if (!last)
                    {
                        current = result ?? throw new NullReferenceException("Call '" + call.Name + "' returned null");
                        type = call.TypeId != null ? dataTypes.Get(call.TypeId).GetSystemType(data.SessionId) : current.GetType();
                    }
                }
            }
            finally
            {
                foreach (object comObject in toRelease)
                {
                    Marshal.ReleaseComObject(comObject);
                }
            }
            return result;
        }

        private static object InvokeMember(object startpointModule, object target, Type type, CallDefinition call, bool isSet, IReflectionData data)
        {
            PropertyInfo property = type.GetProperty(call.Name, MEMBER_FLAGS);
            FieldInfo field = property == null ? type.GetField(call.Name, MEMBER_FLAGS) : null;
            if (property == null && field == null)
            {
                throw new MissingMemberException(type.FullName, call.Name);
            }

            if (isSet)
            {
                object newValue = data.EndpointParameters.GetParameterValue(Constants.END_POINT.NEWVALUE, data.ParameterIndex);
                newValue = Convert.ConvertToType(newValue, property?.PropertyType ?? field.FieldType);
                return Run(startpointModule, () =>
                {
                    if (property != null) property.SetValue(target, newValue);
                    else field.SetValue(target, newValue);
                    return null;
                });
            }
            return Run(startpointModule, () => property != null ? property.GetValue(target) : field.GetValue(target));
        }

        private static async Task<object> InvokeMethod(object startpointModule, object target, Type type, CallDefinition call, IReflectionData data,
            DataTypes.DataTypes dataTypes, ReflectionResponse response)
        {
            var args = new List<object>();
            var outputs = new List<KeyValuePair<int, string>>();
            Dictionary<string, string> fileTransfer = null;
            int fileTransferPosition = -1;
            foreach (ParameterDefinition parameter in call.Parameters)
            {
                switch (parameter.Sort)
                {
                    case ParameterDefinition.ParameterSort.In:
                        args.Add(ConvertParameter(ResolveValue(parameter.Name, data.EndpointParameters, data.ParameterIndex), parameter.Type, dataTypes, data.SessionId));
                        break;
                    case ParameterDefinition.ParameterSort.Const:
                        args.Add(ConvertParameter(parameter.Name, parameter.Type, dataTypes, data.SessionId));
                        break;
                    case ParameterDefinition.ParameterSort.Out:
                        outputs.Add(new KeyValuePair<int, string>(args.Count, parameter.Name));
                        args.Add(null);
                        break;
                    case ParameterDefinition.ParameterSort.FileTransferParameters:
                        if (fileTransfer == null)
                        {
                            fileTransfer = new Dictionary<string, string>();
                            fileTransferPosition = args.Count;
                            args.Add(null);
                        }
                        fileTransfer[parameter.Key] = parameter.Name;
                        break;
                    case ParameterDefinition.ParameterSort.HostCapabilityParameter:
                        args.Add(data.EndpointParameters.GetParameterValue(parameter.Name, data.ParameterIndex));
                        break;
                }
            }
            if (fileTransfer != null)
            {
                args[fileTransferPosition] = FileTransferParams.AssembleFileTransferParameters(fileTransfer);
            }

            MethodInfo method = type.GetMethods(MEMBER_FLAGS).FirstOrDefault(m => m.Name == call.Name && m.GetParameters().Length == args.Count)
                                ?? throw new MissingMethodException(type.FullName, call.Name);
            object[] argArray = args.ToArray();
            object result = Run(startpointModule, () => method.Invoke(target, argArray));

            if (result is Task task)
            {
                await task.ConfigureAwait(true);
                result = method.ReturnType.IsGenericType ? method.ReturnType.GetProperty("Result").GetValue(task) : null;
            }
            foreach (KeyValuePair<int, string> output in outputs)
            {
                response.AddOutputParameter(output.Value, argArray[output.Key], data.ParameterIndex);
            }
            return result;
        }

        /// <summary>
        /// Runs a reflection call the way the startpoint wants its calls made.
        /// </summary>
        private static object Run(object startpointModule, Func<object> call)
        {
            object result = null;
            if (startpointModule is Startpoint startpoint)
            {
                startpoint.PerformAction(() => result = call());
            }
            else
            {
                result = call();
            }
            return result;
        }

        /// <summary>
        /// A value "{'name'}" stands for the request's value of that parameter; in any other text each
        /// "{'name'}" or "{'name','format'}" is replaced by the (formatted) request value.
        /// </summary>
        internal static object ResolveValue(string value, RequestEndpointParameters parameters, int index)
        {
            string left = Constants.END_POINT.ENDPOINT_PARAMETER_LEFT_BRACKET;
            int start = value.IndexOf(left, StringComparison.Ordinal);
            if (start < 0)
            {
                return value;
            }
            if (start == 0 && value.EndsWith(Constants.END_POINT.ENDPOINT_PARAMETER_RIGHT_BRACKET, StringComparison.Ordinal)
                && value.IndexOf(Constants.END_POINT.ENDPOINT_PARAM_FORMAT_CLOSING_BRACKET, StringComparison.Ordinal) == value.Length - 1
                && value.IndexOf(Constants.END_POINT.ENDPOINT_STRING_FORMAT_SEPARATOR, StringComparison.Ordinal) < 0)
            {
                return parameters.GetParameterValue(value.Substring(left.Length, value.Length - left.Length - 2), index);
            }

            var text = new System.Text.StringBuilder();
            int position = 0;
            while (start >= 0)
            {
                int end = value.IndexOf(Constants.END_POINT.ENDPOINT_PARAM_FORMAT_CLOSING_BRACKET, start, StringComparison.Ordinal);
                string inner = value.Substring(start + left.Length, end - start - left.Length);
                int separator = inner.IndexOf(Constants.END_POINT.ENDPOINT_STRING_FORMAT_SEPARATOR, StringComparison.Ordinal);
                string name = separator < 0 ? inner.Substring(0, inner.Length - 1) : inner.Substring(0, separator);
                string format = separator < 0 ? string.Empty : ":" + inner.Substring(separator + 2).Trim('\'');
                text.Append(value, position, start - position);
                text.Append(string.Format(CultureInfo.InvariantCulture, "{0" + format + "}", parameters.GetParameterValue(name, index)));
                position = end + 1;
                start = value.IndexOf(left, position, StringComparison.Ordinal);
            }
            return text.Append(value.Substring(position)).ToString();
        }

        private static object ConvertParameter(object value, string typeId, DataTypes.DataTypes dataTypes, string sessionId)
        {
            return string.IsNullOrEmpty(typeId) ? value : Convert.ConvertToType(value, dataTypes.Get(typeId).GetSystemType(sessionId));
        }

        private static object ApplyReturnType(object value, IReflectionData data)
        {
            string returnType = data.ReturnTypeId;
            if (string.IsNullOrEmpty(returnType) || value == null)
            {
                return value;
            }
            if (Convert.IsReturnTypeFormatString(returnType))
            {
                return Convert.FormatViaReturnTypeFormatString(value, returnType);
            }
            Type type = WebTechUDCWrapper.EndPointConnector.DataTypes(data.SessionId).Get(returnType).GetSystemType(data.SessionId);
            return Convert.ConvertToType(value, type);
        }
    }
}
