/*
 * Module startpoint that sends each endpoint call to a handler chosen by the name of the last call
 * definition: help, custom reference, a communication-lost dialog or an image lookup. Image
 * requests find a file in one of three ways: the device's own image, a file under the device
 * profile folder, or a vendor logo search. The file's bytes come back as a base64 data URI whose
 * prefix depends on the file extension. Expected errors are reported through a ReflectionResponse
 * with ErrorState set and the text in Errors[0]. Exceptions in Invoke are logged and rethrown as
 * RequestException. The help handler is created in the constructor and disposed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.XPath;
using BRARAREL.Common.Base;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Common.PopupMessage;
using BRARAREL.MappingLayer.CustomReference;
using BRARAREL.MappingLayer.EndpointConnector;
using BRARAREL.MappingLayer.Help;
using BRARAREL.MappingLayer.Reflection;
using static BRARAREL.MappingLayer.Common.Constants;
using RequestEndpointParameters = BRARAREL.MappingLayer.Common.RequestEndpointParameters;

namespace BRARAREL.MappingLayer.Modules
{
    internal class WTUDCmodule : Startpoint
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(WTUDCmodule));

        internal HelpHandler m_helpHandler;
        internal CustomReferenceHandler m_customReferenceHandler;

        internal WTUDCmodule(ISession session) : base()
        {
            this.Session = session;
            this.StartpointId = PRIVADOR_MODULE.ID;

            m_helpHandler = new HelpHandler(session);
            // Both handlers get the same session; the custom reference handler also receives a new
            // OpenDocumentByFileType instance.
            m_customReferenceHandler = new CustomReferenceHandler(session, new OpenDocumentByFileType());
        }

        /// <summary>
        /// Maps file extensions, ignoring case, to data URI prefixes; only SVG and PNG are served,
        /// and the keys also form the candidate vendor logo file names.
        /// </summary>
        private static readonly IDictionary<string, string> s_supportedImageFormats = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
          { ".svg", "data:image/svg+xml;base64," },
          { ".png", "data:image/png;base64," }
        };

        public override async Task<object> Invoke(object invokeTargetObj, string invokeType, object endpointParams, string sessionId)
        {
            if (invokeTargetObj is EndpointDefinition endpointDefinition)
            {
                try
                {
                    var response = new ReflectionResponse();
                    // With an empty list the index is -1; the resulting exception is caught below
                    // and rethrown as RequestException.
                    var callDefinition = endpointDefinition.CallDefinition[endpointDefinition.CallDefinition.Count - 1];

                    switch (callDefinition.Name)
                    {
                        case "CustomReference":
                            // CustomReference, CommLost and Help fill nothing in here, so the
                            // caller gets the empty response created above.
                            await m_customReferenceHandler.CustomReference(endpointParams as RequestEndpointParameters).ConfigureAwait(true);
                            break;

                        case "GetDeviceImage":
                            var fullPath = await WebTechUDCWrapper.SessionCache.GetSession(Session.SessionId).DeviceData.GetDeviceImage().ConfigureAwait(true);
                            var extension = Path.GetExtension(fullPath);
                            // Example: "device.PNG" has extension ".PNG", which matches the ".png"
                            // key because the dictionary ignores case; ".jpg" gives the error
                            // response.
                            response = s_supportedImageFormats.ContainsKey(extension) ? GetImage(fullPath, s_supportedImageFormats[extension]) : GetErrorResponse("Not supported file extension.");
                            break;

                        case "GetImage":
                            response = GetImageData(callDefinition);
                            break;

                        case "GetVendorLogo":
                            // Only null is rejected here; a non-null value of another type becomes
                            // null through the as cast and is passed on.
                            if (endpointParams != null)
                            {
                                response = await GetVendorLogo(invokeType, callDefinition, endpointParams as RequestEndpointParameters).ConfigureAwait(true);
                            }
                            else
                            {
                                logger.Error("Invalid end point parameters for GetVendorLogo method.");

                                response.ErrorState = true;
                                response.Errors[0] = "Invalid end point parameters for GetVendorLogo method.";
                            }
                            break;

                        case "CommLost":
                            // Uses the sessionId argument, not the stored session, to route the
                            // warning dialog to the client.
                            await WebTechUDCWrapper.SendDialogRequest(new RequestOk(Session.SessionId, "dialog.communicationLost", "dialog.moduleNotResponding", "warn"), sessionId).ConfigureAwait(false);
                            break;

                        case "Help":
                            await m_helpHandler.Help(endpointParams as RequestEndpointParameters).ConfigureAwait(true);
                            break;

                        default:
                            logger.Error(string.Concat("Unknown function ", callDefinition.Name));
                            response.ErrorState = true;
                            response.Errors[0] = string.Concat("Unknown function: ", callDefinition.Name);
                            break;
                    }
                    return response;
                }
                catch (Exception ex)
                {
                    // The new RequestException carries only the message, so the caller does not
                    // receive the original exception type or stack.
                    logger.Error(ex.Message, ex);
                    throw new RequestException(ex.Message);
                }
            }
            // Reached only when the target is not an EndpointDefinition, which includes null.
            logger.Error("Invoke target is null.");
            throw new RequestException("Invoke target is null.");
        }

        /// <summary>
        /// Expects exactly one call parameter whose Name is a file path relative to the device
        /// profile folder. A wrong count, a path outside the folder, a missing file or an
        /// unsupported extension are reported through the response.
        /// </summary>
        private ReflectionResponse GetImageData(CallDefinition callDefinition)
        {
            var response = new ReflectionResponse();

            if (callDefinition.Parameters.Count != 1)
            {
                string sError = "Invalid end point parameter for GetImage method.";

                logger.Error(sError);
                response.ErrorState = true;
                response.Errors[0] = sError;
            }
            else
            {
                var profileFolder = WebTechUDCWrapper.SessionCache.GetSession(Session.SessionId).DeviceData.DeviceProfileFolder;
                // An absolute name makes Path.Combine return it unchanged, and ".." segments can
                // leave the folder; the check below rejects both results.
                var fullpath = Path.Combine(profileFolder, callDefinition.Parameters[0].Name);

                if (!IsInsideFolder(profileFolder, fullpath))
                {
                    string sError = "Invalid end point parameter for GetImage method.";
                    logger.Error(sError + " " + fullpath);
                    response.ErrorState = true;
                    response.Errors[0] = sError;
                }
                else if (File.Exists(fullpath))
                {
                    string extension = Path.GetExtension(fullpath);
                    response = s_supportedImageFormats.ContainsKey(extension) ? GetImage(fullpath, s_supportedImageFormats[extension]) : GetErrorResponse("Not supported file extension.");
                }
                else
                {
                    string sError = "Image file not found.";
                    logger.Error(sError + " " + fullpath);
                    response.ErrorState = true;
                    response.Errors[0] = sError;
                }
            }

            return response;
        }

        /// <summary>
        /// Resolves both paths to absolute form and tests for a case-insensitive prefix; a null or
        /// empty base folder means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            var root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                // The trailing separator stops a sibling such as "C:\prof2\a.png" from matching
                // the root "C:\prof".
                root += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Loads the service list for the session device's view support. The listed expected
        /// exceptions are logged and produce an empty string; any other exception is logged as
        /// fatal and rethrown.
        /// </summary>
        internal string GetServices()
        {
            var res = string.Empty;

            try
            {
                res = WebTechUDCWrapper.EndPointConnector.LoadServicesForDevice(WebTechUDCWrapper.SessionCache.GetSession(Session.SessionId).DeviceData.DeviceViewSupport);
            }
            catch (Exception ex) when (ex is NullReferenceException || ex is FormatException || ex is ArgumentException || ex is XPathException || ex is ArithmeticException || ex is PRIVADORGeneralException)
            {
                logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                logger.Fatal(ex.Message, ex);
                throw;
            }
            // A null result from the connector becomes an empty string.
            return (!string.IsNullOrEmpty(res)) ? res : string.Empty;
        }

        /// <summary>
        /// Reads the vendor ID through the endpoint connector, then searches the vendor logo
        /// location for a file named after that ID with each supported extension.
        /// </summary>
        internal async Task<ReflectionResponse> GetVendorLogo(string invokeType, CallDefinition callDefinition, RequestEndpointParameters parameters)
        {
            ReflectionResponse response = null;
            int? vendorId = null;
            // Requires at least one call parameter; its Name identifies the value to read.
            string vendorLogoDefinition = callDefinition.Parameters[0].Name;

            response = await WebTechUDCWrapper.EndPointConnector.GetOrSetValueComplex(Session.SessionId, invokeType, vendorLogoDefinition, parameters, GetServices()).ConfigureAwait(true);
            var session = WebTechUDCWrapper.SessionCache.GetSession(Session.SessionId);

            // A null value, or one that is not a boxed int, leaves vendorId empty and produces the
            // error response.
            vendorId = response.Values[0] as int?;

            if (!vendorId.HasValue)
            {
                response = GetErrorResponse("Invalid vendor ID");
            }
            else
            {
                // Example: vendor 42 gives "VendorLogo_42.svg" and "VendorLogo_42.png".
                var paths = s_supportedImageFormats.Keys.Select(x => string.Format(CultureInfo.InvariantCulture, "VendorLogo_{0}{1}", vendorId, x)).ToArray();
                
                if (session.DeviceData.FindFileLocation(paths, WebTechUDCWrapper.s_pathProvider.VendorLogo, out string filepath))
                {
                    string xmlHeader;

                    // If the found file's extension is not a key, xmlHeader stays null and the
                    // returned value has no data URI prefix.
                    s_supportedImageFormats.TryGetValue(Path.GetExtension(filepath), out xmlHeader);
                    response = GetImage(filepath, xmlHeader);
                }
                else
                {
                    response = GetErrorResponse("Valid file extension was not found.");
                }
            }

            return response;
        }

        /// <summary>
        /// Logs the text, then returns a fresh response, initialised with Init(0), that is flagged
        /// as an error and holds the text in Errors[0].
        /// </summary>
        internal static ReflectionResponse GetErrorResponse(string errorText)
        {
            logger.Error(errorText);
            var resp = new ReflectionResponse();
            resp.Init(0);
            resp.ErrorState = true;
            resp.Errors[0] = errorText;
            return resp;
        }

        /// <summary>
        /// Reads the whole file into memory and stores the header followed by the base64 text in
        /// Values[0].
        /// </summary>
        internal static ReflectionResponse GetImage(string path, string imageHeader)
        {
            var response = new ReflectionResponse();
            response.Init(0);

            try
            {
                var bytes = File.ReadAllBytes(path);

                response.Values[0] = imageHeader + Convert.ToBase64String(bytes);
                response.HasReturnValue = true;
            }
            catch (FileNotFoundException ex)
            {
                response.ErrorState = true;
                response.Errors[0] = "Error while loading device image.";
                logger.Error(ex.Message, ex);
            }
            return response;
        }

        internal HelpHandler HelpHandler
        {
            get => m_helpHandler;
        }

        #region IDisposable Support
        private bool DisposedValue { get; set; }

        /// <summary>
        /// The help handler is disposed only on the first call made with disposing true;
        /// base.Dispose runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            logger.Info("Dispose method is called.");
            if (!DisposedValue)
            {
                if (disposing)
                {
                    m_helpHandler.Dispose();
                }
                DisposedValue = true;
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
