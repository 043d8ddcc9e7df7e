using BRARAREL.Common.Base;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Common.Threading;
using BRARAREL.MappingLayer.Reflection;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using BRARAREL.MappingLayer.Common;

namespace BRARAREL.MappingLayer.EndpointConnector
{
    class Startpoints : IStartpoints, IStartpointCallbacks
    {
        private enum ASSEMBLY_STRING { NAME, VERSION, CULTURE, ASSEMBLY_PUBLIC_KEY_TOKEN }; // parts of string representing the assembly - check also XMLConfigFile class

        private static readonly Logger logger = Logger.GetLogger(typeof(Startpoints));
        /// <summary>
        /// Concurrent dictionary with
        /// <key>Unique Session ID</key>
        /// <value><key>Name of assembly</key><value>Original path</value></value> - there may be more dlls with same name and different versions and also path contains language identification - nested library with culture etc.
        /// </summary>
        private static readonly ConcurrentDictionary<string, ConcurrentDictionary<string, string>> s_assemblyFiles = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();
        // last session ID for custom resources event handler
        private static string s_lastSessionId = string.Empty;
        private const string CULTURE_NEUTRAL = "neutral"; // string representing general culture of assembly
        private const string RESOURCES_END = ".resources";
        readonly private ConcurrentDictionary<string, Startpoint> m_deviceServiceCache = new ConcurrentDictionary<string, Startpoint>();
        /// <summary>
        /// To be sure the DLL's are loaded from Utilities directory
        /// static for being sure in the right order to prevent another load from different directory
        /// </summary>
        internal static ThreadInvoker MainInvoker { private get; set; }

        /// <summary>
        /// Static Startpoints constructor
        /// </summary>
        static Startpoints()
        {
            AppDomain.CurrentDomain.AssemblyResolve += OnStartpointsAssemblyResolve;
        }

        /// <summary>
        /// To be sure the true count is used separate function for counting
        /// </summary>
        internal int Count
        {
            get
            {
                return m_deviceServiceCache.Count;
            }
        }

        /// <summary>
        /// Add.
        /// </summary>
        /// <param name="startpoint">Startpoint.</param>
        public void Add(Startpoint startpoint)
        {
            if (startpoint != null && startpoint.StartpointRef != null)
            {
                if (m_deviceServiceCache.TryAdd(startpoint.ID, startpoint))
                {
                    logger.Info("startPoint added: " + startpoint.ID);
                }
                else
                {
                    logger.Info("startPoint already exist: " + startpoint.ID);
                    m_deviceServiceCache[startpoint.ID]= startpoint;
                }

				startpoint.RegisterEventCallback(this);
			}
            else
            {
                logger.Error(startpoint == null ? "startpoint is NULL." : startpoint.ID + " is NULL.");
            }
        }

        /// <summary>
        /// Add.
        /// </summary>
        /// <param name="startPoints">Startpoints.</param>
        internal void Add(Startpoint[] startPoints)
        {
            if (startPoints != null)
            {
                for (int i = 0; i < startPoints.Length; i++)
                {
                    Add(startPoints[i]);
                }
            }
        }

        /// <summary>
        /// Contains.
        /// </summary>
        /// <param name="startPointId">Startpoint Id.</param>
        /// <returns>True if the startpoint exists in the cache. Otherwise, false.</returns>
        internal bool Contains(string startPointId)
        {
            return m_deviceServiceCache.ContainsKey(startPointId);
        }

        /// <summary>
        /// Get.
        /// The lock infrastructure has been changed a little.
        /// Now the lock will be used mainly to work with cache only.
        /// A lock to the current dll will be used when the startpoint object is taken out from cache.
        /// </summary>
        /// <param name="startpointId">Startpoint Id.</param>
        /// <param name="sessionId">Unique Session Identification</param>
        /// <returns>The Startpoint object is returned.</returns>
        public virtual Startpoint GetStartpoint(string startpointId, string sessionId)
        {
            Startpoint startPoint = null;
            // check first whether the startpoint is alread prepared (includes also predefined startpoints)
            if (!m_deviceServiceCache.TryGetValue(startpointId, out startPoint))
            {
                CustomDllHelper customDllhelperPreceptsValues = null;
                if (WebTechUDCWrapper.EndPointConnector.CustomDllHelperPreceptsCollection.TryGetValue(startpointId, out customDllhelperPreceptsValues))
                {
                    startPoint = GetOrCreateInstance(startpointId, sessionId, customDllhelperPreceptsValues.DllFileName, customDllhelperPreceptsValues.ClassName);
                }
                else
                {
                    logger.Error("Startpoint '" + startpointId + "' doesn't not exist");
                }
            }
            return startPoint;
        }

        /// <summary>
        /// Get.
        /// The lock infrastructure has been changed a little.
        /// Now the lock will be used mainly to work with cache only.
        /// A lock to the current dll will be used when the startpoint object is taken out from cache.
        /// </summary>
        /// <param name="startpointId">Startpoint Id.</param>
        /// <param name="sessionId">Unique Session Identification</param>
        /// <param name="dllFileName">The name of custom DLL</param>
        /// <param name="className">The name of static class which hold all the methods exposed by custom DLL</param>
        /// <returns>The Startpoint object is returned.</returns>
        public Startpoint GetNotPrecepted(string startpointId, string sessionId, string dllFileName, string className)
        {
            Startpoint startpoint = null;
            // check first whether the startpoint is alread prepared (includes also predefined startpoints)
            // many initial tests use the same values (hard coded) so we need to check before if the method has not been called from exactly same context 
            if (!m_deviceServiceCache.TryGetValue(startpointId, out startpoint))
            {
                startpoint = GetOrCreateInstance(startpointId, sessionId, dllFileName, className);
            }
            return startpoint;
        }
        
        /// <summary>
        /// Get.
        /// The lock infrastructure has been changed a little.
        /// Now the lock will be used mainly to work with cache only.
        /// A lock to the current dll will be used when the startpoint object is taken out from cache.
        /// </summary>
        /// <param name="startpointId">Startpoint Id.</param>
        /// <param name="sessionId">Unique Session Identification</param>
        /// <param name="dllFileName">The name of custom DLL</param>
        /// <param name="className">The name of static class which hold all the methods exposed by custom DLL</param>
        /// <returns>The Startpoint object is returned.</returns>
        private Startpoint GetOrCreateInstance(string startpointId, string sessionId, string dllFileName, string className)
        {
            Startpoint startpoint = null;
            // check first whether the startpoint is alread prepared (includes also predefined startpoints)
            // many initial tests use the same values (hard coded) so we need to check before if the method has not been called from exactly same context 
            if (!m_deviceServiceCache.TryGetValue(startpointId, out startpoint))
            {
                try
                {
                    startpoint = CreateInstance(sessionId, dllFileName, className, startpointId);
                    Add(startpoint);
                    logger.Debug("Custom DLL helper '" + startpointId + "' has been added to the startpoints for the sessionId=" + sessionId);
                }
                catch (Exception exception) when (exception is ExternalException ||
                                                  exception is InvalidCastException ||
                                                  exception is NullReferenceException ||
                                                  exception is InvalidOperationException ||
                                                  exception is KeyNotFoundException ||
                                                  exception is ArithmeticException ||
                                                  exception is ArgumentException ||
                                                  exception is PRIVADORGeneralException)
                {
                    logger.Error("Can't create or add to the startpoints the custom DLL helper '" + startpointId + "' " + exception.Message);
                }
                catch (Exception exception)
                {
                    logger.Fatal("Can't create or add to the startpoints the custom DLL helper '" + startpointId + "' " + exception.Message, exception);
                    // We should rethrow the fatal exception as soon as possible and don't continue with run time!!!
                    throw;
                }
            }
            return startpoint;
        }

        /// <summary>
        /// Create instance of new startpoint and return it
        /// </summary>
        /// <param name="sessionId">Unique Session Identification</param>
        /// <param name="dllFileName"></param>
        /// <param name="className"></param>
        /// <param name="startpointId"></param>
        /// <returns>new instance or null if error happened</returns>
        private static Startpoint CreateInstance(string sessionId, string dllFileName, string className, string startpointId)
        {
            Startpoint instance = null;
            bool initSucceed = false;
            try
            {
                string dllFullFileName = TakeDLLFullName(sessionId, dllFileName);
                initSucceed = InitStartpoint(sessionId, className, startpointId, ref instance, dllFullFileName);
            }
            catch (Exception exception) when (exception is NullReferenceException ||
                                              exception is InvalidCastException ||
                                              exception is FormatException ||
                                              exception is ArgumentException ||
                                              exception is BadImageFormatException ||
                                              exception is IOException ||
                                              exception is TypeLoadException ||
                                              exception is ExternalException ||
                                              exception is InvalidComObjectException ||
                                              exception is MemberAccessException ||
                                              exception is ApplicationException ||
                                              exception is NotSupportedException ||
                                              exception is PRIVADORGeneralException)
            {
                logger.Error("The exception during create an instance of custom DLL '" + dllFileName + "' for class '" + className + "' for the sessionId=" + sessionId + " occurred. " + exception.Message);
            }
            catch (Exception exception)
            {
                logger.Fatal("Fatal exception during create an instance of custom DLL '" + dllFileName + "' for class '" + className + "' for the sessionId=" + sessionId + " occurred. " + exception.Message);
                // We should rethrow the fatal exception as soon as possible and don't continue with run time!!!
                throw;
            }
            if (initSucceed)
            {
                return instance;
            }
            else
            {
                Startpoint failed = instance;
                failed?.PerformAction(() => failed.Dispose());
                return null;
            }
        }

        /// <summary>
        /// Create instance from DLL and run synchronized initialization
        /// </summary>
        /// <param name="sessionId">Unique Session Identification</param>
        /// <param name="className">in custom DLL has to be exposed static class with startpoint contents (functions)</param>
        /// <param name="startpointId"></param>
        /// <param name="instance">returned instance if initialization succeed or null</param>
        /// <param name="dllFullFileName">full path to DLL name</param>
        /// <returns>true if initialization succeed</returns>
        private static bool InitStartpoint(string sessionId, string className, string startpointId, ref Startpoint instance, string dllFullFileName)
        {
            string dllName = Path.GetFileNameWithoutExtension(dllFullFileName);
            string dllPath = Path.GetDirectoryName(dllFullFileName);
            // last sessionId must be saved for the satellite assembly resolve handler
            s_lastSessionId = sessionId;
            if (GetOriginalAssemblyPath(sessionId, dllName, out ConcurrentDictionary<string, string> nestedCollection, out string findDllPath)) // was same name found before
            {
                if (dllPath != findDllPath)
                {
                    logger.Error("For sessionId " + sessionId + " uses Custom DLL " + dllName + " with two different paths " + dllPath +
                                 " and " + findDllPath + " , possible satellite DLLs with localized resources may not be found correctly.");
                }
            }
            else if(nestedCollection != null)// there is collection for current session so there is new assembly name
            {
                nestedCollection.AddOrUpdate(dllName, dllPath, (key, oldValue) => dllPath);
            }
            else
            {
                ConcurrentDictionary<string, string> subCollection = s_assemblyFiles.GetOrAdd(sessionId, key => new ConcurrentDictionary<string, string>());
                subCollection.TryAdd(dllName, dllPath);
            }
            
            bool isInitialized = false;
            Assembly assemblyFromDLL = Assembly.LoadFile(dllFullFileName); // full name also with directory
            Type typedefClass = assemblyFromDLL?.GetType(className);
            if (typedefClass != null)
            {
                instance = (Startpoint)Activator.CreateInstance(typedefClass);
                logger.Debug($"Instance of custom DLL '{dllFullFileName}' version {assemblyFromDLL.GetName().Version} for class '{className}' has been created for the sessionId={sessionId}");
                Startpoint startpoint = instance;
                instance.PerformAction(delegate
                {
                    if (WebTechUDCWrapper.s_isessionObjects.TryGetValue(sessionId, out ISession session))
                    {
                        startpoint.Init(session, startpointId);
                        isInitialized = true;
                    }
                    else
                    {
                        logger.Error("Required sessionId not found in collection of sessions - session ID: '" + sessionId + "'");
                    }
                });
            }
            else
            {
                logger.Error("Required class name '" + className + "' was not found in DLL '" + dllFullFileName + "' for the sessionId=" + sessionId);
            }

            return isInitialized;
        }

        /// <summary>
        /// Custom resource handler - for each satellite assembly with specific culture c# runtime createst X.resources name where X is name of assemblly
        /// It's neccessary to load associated assembly because runtime does not know where it can find matchiing satellite DLL (especially if the custom path is used)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">requested resource (there may be more by same name but with different versions!!)</param>
        /// <returns>assembly with specified full name</returns>
        private static Assembly OnStartpointsAssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly satteliteDLLAssembly = null;
            string[] assemblyParts = args.Name.Split(','); // the assembly is identified by four strings separated by commas      
            string dllName = assemblyParts[(int)Startpoints.ASSEMBLY_STRING.NAME]; // with .dll extension 
            string culture = assemblyParts.Length > (int)Startpoints.ASSEMBLY_STRING.CULTURE ? assemblyParts[(int)Startpoints.ASSEMBLY_STRING.CULTURE] : string.Empty; // with Culture prefix

            // check condition based on actual documentation
            if (dllName.EndsWith(RESOURCES_END, true, CultureInfo.CurrentCulture))
            {
                culture = culture.Substring(culture.IndexOf('=') + 1).Trim(); // assume format Culture=en or similar
                culture = culture == CULTURE_NEUTRAL ? string.Empty : culture;
                culture = culture.Length > 2 ? culture.Substring(0, 2) : culture; // only two chars
                string originalDllName = dllName.Substring(0, dllName.Length - RESOURCES_END.Length);

                if (GetOriginalAssemblyPath(s_lastSessionId, originalDllName, out _, out string findDllPath))
                {
                    string fullFileName = Path.Combine(findDllPath, culture, dllName + ".dll");
                    satteliteDLLAssembly = File.Exists(fullFileName) ? Assembly.LoadFile(fullFileName) : null;
                }
                else
                {
                    logger.Debug("Custom DLL " + dllName + " for culture " + culture + " has not been found");
                }
            }
            else
            {
                logger.Debug("Custom DLL " + dllName + " has not been found");
            }
            return satteliteDLLAssembly;
        }
        
        /// <summary>
        /// Forms full path and file name to custom DLL
        /// </summary>
        /// <param name="sessionId">Unique Session Identification</param>
        /// <param name="dllFileName"></param>
        /// <returns>The fully qualified name of the new file</returns>
        private static string TakeDLLFullName(string sessionId, string dllFileName)
        {
            string filePath;
            string folder;
            if (WebTechUDCWrapper.SessionCache.GetSession(sessionId).DeviceData.FindFileLocation(dllFileName, PathProvider.LibFolder, out filePath, out folder))
            {
                logger.Debug("Custom DLL " + dllFileName + " has been found in profile directory " + folder + " and will be loaded for sessionId=" + sessionId);
            }
            else
            {
                logger.Fatal("Custom DLL " + dllFileName + " has not been found");
                filePath = string.Empty;
            }
            return filePath;
        }

        /// <summary>
        /// Run endpoint - Startpoints source includes all functions and methods calls something from startpoints
        /// </summary>
        /// <param name="startpointModule">Device Service Instance</param>
        /// <param name="moduleType">Type of module</param>
        /// <param name="targetObj">EndpontDefinition</param>
        /// <param name="targetType">"set" or "action"</param>
        /// <param name="endpointParameters">Input Parameters</param>
        /// <returns>endpoint result</returns>
        public async Task<object> RunEndpoint(object startpointModule, Type moduleType, object targetObj, string targetType, Object endpointParameters, string sessionId)
        {
            EndpointDefinition endpointDefinition = targetObj as EndpointDefinition;
            if (endpointDefinition != null)
            {
                return await ReflectionSupport.InvokeOnExisting(startpointModule,
                                                          moduleType,
                                                          endpointDefinition,
                                                          targetType,
                                                          endpointParameters as RequestEndpointParameters,
                                                          sessionId)
                                              .ConfigureAwait(true);
            }
            throw new ArgumentException("Incorrect type of 3rd parameter.", "targetObj");
        }

        /// <summary>
        /// Clear - nulify all items
        /// </summary>
        internal void Clear()
        {

            foreach (KeyValuePair<string, Startpoint> deviceService in m_deviceServiceCache)
            {
                var service = deviceService.Value;
                service?.PerformAction(() =>
                {
                    service.Dispose();
                });
            }
            m_deviceServiceCache.Clear();
        }

        public ConcurrentDictionary<string, Startpoint> Collection
        {
            get { return m_deviceServiceCache; }
        }

        /// <summary>
        /// Reset all startpoints.
        /// </summary>
        internal void ResetStartpoints()
        {
            foreach (KeyValuePair<string, Startpoint> kvp in m_deviceServiceCache)
            {
                var service = kvp.Value;
                service?.PerformAction(() =>
                {
                    service.Reset();
                });
            }
        }

        /// <summary>
        /// Removes cached informations for required session ID because is not needed any more.
        /// </summary>
        /// <param name="sessionId">Required Session ID</param>
        public static void RemoveSession(string sessionId)
        {
            if(s_assemblyFiles.TryRemove(sessionId, out ConcurrentDictionary<string, string> oldDictionary))
            {
                oldDictionary.Clear();
            }
        }

        /// <summary>
        /// Found dll path for required session Id and required DLL name
        /// </summary>
        /// <param name="sessionId">Session Id</param>
        /// <param name="dllName">Dll without extension to found</param>
        /// <param name="nestedCollection">nested collection which is found for required session (even it is empty)</param>
        /// <param name="findDllPath">absolute assembly path which was found for dllName</param>
        /// <returns>true if path found for dllName</returns>
        private static bool GetOriginalAssemblyPath(string sessionId, string dllName, out ConcurrentDictionary<string, string> nestedCollection, out string findDllPath)
        {
            nestedCollection = null;
            findDllPath = null;
            if (s_assemblyFiles.TryGetValue(sessionId, out nestedCollection))
            {
                nestedCollection.TryGetValue(dllName, out findDllPath);
            }
            return findDllPath != null;
        }
    }
}
