using BRARAREL.Common.FileTransfer;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Interfaces.FileTransfer;
using BRARAREL.Common.Logging;
using BRARAREL.Helper.AOPCore.FileTransfer.Common.Constants;
using System;
using System.Threading.Tasks;

namespace BRARAREL.Helper.AOPCore.FileTransfer.Common
{
    /// <summary>
    /// Helper for FileTransferHelper to call next extension point methods purely by reflection
    /// 
    /// such as: APIHelper or custom helper
    /// </summary>
    public static class ReflectionHelper
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(ReflectionHelper));

        /// <summary>
        /// Call next extension point method(IFileSink) of DeviceFileHelper or ExtendedPropertyFileHelper, files are 
        /// from IFileSource
        /// </summary>
        /// <param name="files">File object collection to be saved to external place</param>
        /// <param name="parameters">Data required by file transfer helper</param>
        /// <param name="nextType">Next helper type: validator or customHelper</param>
        /// <param name="session">Current session</param>
        /// <returns>Set file operation result</returns>
        public static async Task<string> CallNextSink(FileObject[] files, FileTransferParams parameters, string nextType, ISession session)
        {
            string returnValue = FileTransferConstants.FAILURE;

            string sinkAssemblyName = null;
            string sinkClassName = null;
            IFileSink iFileSink = null;

            switch (nextType)
            {
                case "validator":
                    sinkAssemblyName = parameters?.DotNet.Validator.Assembly;
                    sinkClassName = parameters?.DotNet.Validator.ClassName;
                    break;
                case "customHelper":
                    sinkAssemblyName = parameters?.CustomHelper.Assembly;
                    sinkClassName = parameters?.CustomHelper.ClassName;
                    break;
                default:
                    logger.Error("Invalid next type");
                    break;
            }

            if ((sinkAssemblyName != null) && (sinkClassName != null))
            {
                string startHelperId = GetStartPointId(sinkClassName);

                iFileSink = session?.GetHelper(startHelperId, sinkAssemblyName, sinkClassName) as IFileSink;

                if (iFileSink != null)
                {
                    try
                    {
                        returnValue = await iFileSink.SetFiles(files, parameters).ConfigureAwait(false);
                    }
                    catch (Exception exception)
                    {
                        logger.Error("Failed to call SetFiles of " + nextType + ": " + sinkClassName, exception);
                    }

                }
                else
                {
                    logger.Error("Failed to get " + nextType + " reflection instance: " + sinkClassName);
                }
            }
            else
            {
                logger.Error("Missing dll name or class name");
            }

            return returnValue;
        }
    
        /// <summary>
        /// Call next extension point method(IFileSource) of device file helper or extended property file helper, return 
        /// files
        /// </summary>
        /// <param name="parameters">Data required by file transfer helper</param>
        /// <param name="session">Current session</param>
        /// <returns>File object collection</returns>
        public static async Task<FileObject[]> CallNextSource(FileTransferParams parameters, ISession session)
        {
            FileObject[] returnValue = null;

            string sourceAssemblyName = null;
            string sourceClassName = null;
            IFileSource iFileSource = null;

            sourceAssemblyName = parameters?.CustomHelper.Assembly;
            sourceClassName = parameters?.CustomHelper.ClassName;

            if ((sourceAssemblyName != null) && (sourceClassName != null))
            {
                string startHelperId = GetStartPointId(sourceClassName);

                iFileSource = session?.GetHelper(startHelperId, sourceAssemblyName, sourceClassName) as IFileSource;

                if (iFileSource != null)
                {
                    try
                    {
                        returnValue = await iFileSource.GetFiles(parameters).ConfigureAwait(false);
                    }
                    catch (Exception exception)
                    {
                        logger.Error("Failed to call GetFiles of custom helper: " + sourceClassName, exception);
                    }

                }
                else
                {
                    logger.Error("Failed to get custom helper reflection instance: " + sourceClassName);
                }
            }
            else
            {
                logger.Error("Missing dll name or class name");
            }

            return returnValue;
        }

        /// <summary>
        /// Call next extension point method(ITranslate) of custom helper and give parameters
        /// </summary>
        /// <param name="parameters">Data required by file transfer helper</param>
        /// <param name="session">Current session</param>
        public static void CallNextTranslate(FileTransferParams parameters, ISession session)
        {
            string sourceAssemblyName = null;
            string sourceClassName = null;
            ITranslate iTranslate = null;

            sourceAssemblyName = parameters?.CustomHelper.Assembly;
            sourceClassName = parameters?.CustomHelper.ClassName;

            if ((sourceAssemblyName != null) && (sourceClassName != null))
            {
                string startHelperId = GetStartPointId(sourceClassName);

                iTranslate = session?.GetHelper(startHelperId, sourceAssemblyName, sourceClassName) as ITranslate;
                
                if (iTranslate != null)
                {
                    try
                    {
                        iTranslate.Translate(parameters);
                    }
                    catch (Exception exception)
                    {
                        logger.Error("Failed to call Translate of custom helper: " + sourceClassName, exception);
                    }
                }
                else
                {
                    logger.Error("Failed to get custom helper reflection instance: " + sourceClassName);
                    return;
                }
            }
            else
            {
                logger.Error("Missing dll name or class name");
            }
        }

        /// <summary>
        /// Get start point ID
        /// </summary>
        /// <param name="className">Helper class name</param>
        /// <returns>Start point ID</returns>
        private static string GetStartPointId(string className)
        {
            string[] classNameParts = className.Split('.');

            return classNameParts[classNameParts.Length - 1];
        }
    }
}
