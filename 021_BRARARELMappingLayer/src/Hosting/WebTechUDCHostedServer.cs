using System;
using System.Dynamic;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using System.Xml.XPath;
using System.IO;
using System.Security;

using BRARAREL.Common;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Utilities;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.NodeJsSupport;
using System.Runtime.InteropServices;

namespace BRARAREL.MappingLayer.Hosting
{
    internal class WebTechUDCHostedServer
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(WebTechUDCHostedServer));

        //due to awaiting, we do not have to catch AggregateException in this method
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal async static Task<bool> Start(WebTechUDCWrapper privaDorWrapper, string serverPath, int serverPort)
        {
            LogData logData = Logger.LogEnteringMethod(logger, "Start");
            bool success = true;
            string currentDirectory = Directory.GetCurrentDirectory();

            try
            {
                if (!WebTechUDCWrapper.ServerIsRunning)
                {
                    //n.b. packaged NodeJS application need properly set current directory for serverHost.js file processing
                    Directory.SetCurrentDirectory(serverPath);

                    string serverHostJsCode = File.ReadAllText(serverPath + "./serverHost.js");

                    //create Func
                    //always same callback function for Func to enable the end of StartHosted Func
                    //i.e. when the server finishes its initialisation code
                    logger.Info("Initializing BRARAREL.NodeSupport.NodeSupport.Func ...");
                    Func<object, Task<object>> func = NodeSupport.Func(serverHostJsCode);

                    dynamic param = new ExpandoObject();
                    param.port = serverPort;

                    //path to locate all required and directly accessed files by NodeJS server processes 
                    param.serverPath = serverPath;

                    //origin of a process arguments and environment variables are NOT invoked via actual system process Start() method
                    //so is needed to provide custom way to process actual arguments and environment variables
                    privaDorWrapper.AddExports(param);

                    logger.Info("Starting NodeJS server as hosted process ...");
                    var nodeStarterResult = func(param);

                    await nodeStarterResult;
                }
                else
                {
                    logger.Info("Server is running.");
                }
            }
            catch (Exception exc)
            when (exc is PRIVADORGeneralException || exc is IOException || exc is SecurityException 
            || exc is UnauthorizedAccessException || exc is NotSupportedException
            || exc is UriFormatException || exc is ArgumentException || exc is InvalidOperationException
            || exc is NullReferenceException || exc is System.Threading.ThreadStateException
                || exc is System.Threading.AbandonedMutexException || exc is ExternalException
                || exc is XPathException)
            {
                logger.Error(exc.Message, exc);
                success = false;
            }
            catch (AggregateException aggExc)
            {
                logger.Error("Attention This is aggregate exception! Check it! " + aggExc.Message, aggExc);
                success = false;
            }
            catch(Exception exc)
            {
                logger.Fatal(exc.Message, exc);
                throw;
            }
            finally
            {
                Directory.SetCurrentDirectory(currentDirectory);
                Logger.LogLeavingMethod(logger, logData);
            }


            return success;
        }
    }
}
