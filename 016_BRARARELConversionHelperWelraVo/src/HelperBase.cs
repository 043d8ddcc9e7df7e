/*
 * Gives the channel configuration helpers a shared way to reach the module they configure. Init
 * finds the primary-module helper among the session's startpoints. It then caches on the instance
 * the module handle, its configuration tag and a CIP object. Every tag accessor below reads or
 * writes members of that configuration tag by name, so it works only after Init has run. The tag
 * value and enum accessors catch their failures, log them and return a fixed fallback instead of
 * throwing. The engineering-unit methods walk the module's connections by index.
 */
using Interop.ModuleServicesInterfaces;
using Interop.PSCIPObjectExtensions;
using BRARAREL.Common.Base;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Common.PopupMessage;
using BRARAREL.Helper.AOPCore.Common;
using System;
using System.Runtime.CompilerServices;

namespace BRARAREL.Conversion.Helper.WelraVo
{
    /// <summary>
    /// Derived helpers use the public fields directly, so their methods work only after Init has
    /// returned without throwing.
    /// </summary>
    public class HelperBase:BaseHelper
    {
        /// <summary>
        /// Static, so every derived helper and every instance shares one logger named after
        /// HelperBase.
        /// </summary>
        public static readonly Logger Logger = Logger.GetLogger(typeof(HelperBase));
        /// <summary>
        /// These handles stay null until Init fills them. Before that, the tag accessors fall into
        /// their catch blocks and return fallback values, and GetConnection throws.
        /// </summary>
        public ICIPObject cipObject = null;
        public AOPHelper m_aopHelper = null;
        public ITag M5ITag = null;
        public IModule5 Module5 = null;
        public AopPrimaryModule _primaryModule;

        /// <summary>
        ///  初始化
        /// </summary>
        /// <param name="session"></param>
        /// <param name="startpointId"></param>
        /// <exception cref="Exception"></exception>
        public override void Init(ISession session, string startpointId)
        { 
            try
            {
                if (session == null)
                {
                    // This throw sits inside the try, so callers receive it wrapped in the plain
                    // Exception raised by the catch below.
                    throw new PRIVADORInvalidOperationException("Session is null!");
                }

                base.Init(session, startpointId);
                Startpoint primaryModule;
                // TryGetValue leaves primaryModule null when the key is missing, and the as-cast
                // gives null if the startpoint is not an AOPHelper; at this point both cases are
                // only logged.
                session.Startpoints.TryGetValue("AopPrimaryModule", out primaryModule);
                m_aopHelper = primaryModule as AOPHelper;
                if (m_aopHelper == null)
                {
                    Logger.Error("AOP primary module helper NOT obtained.");
                }
                else
                {
                    Logger.Info("AOP primary module helper obtained.");
                }

                // When no helper was found, this dereference throws and the catch wraps the error,
                // so Init never returns normally with m_aopHelper null. A null cipObject, by
                // contrast, is only logged, and callers such as PerformService check it again.
                cipObject = m_aopHelper.Module5 as ICIPObject;
                if (cipObject == null)
                {
                    Logger.Error("ICIPObject were not obtained");
                }

                _primaryModule = m_aopHelper.AopPrimaryModule;

                // M5ITag and Module5 come from the primary module's Module5, while cipObject came
                // from the helper's own Module5 property.
                M5ITag = _primaryModule.Module5.ConfigTagInterface;
                Module5 = _primaryModule.Module5;
            }
            catch (Exception e)
            {
 
                Logger.Error(e.Message, e);
                throw new Exception("AOP primary module helper NOT obtained.", e);
            }
        }

        /// <summary>
        /// 获取链接
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual IConnection GetConnection(int index)
        {
            // The index is zero-based. The connection walks below start at 0 and stop only when
            // this returns null past the last connection.
            return  Module5.get_ConnectionInterface(index);
        }

        /// <summary>
        /// 获取tag标签
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="isInput"></param>
        /// <returns></returns>
        public virtual ITagExtProperty GetTagExtProperty(IConnection connection, bool isInput)
        {
            // A true isInput selects the connection's input tag, otherwise its output tag. A null
            // tag casts to null, which the callers treat as a connection to skip.
            var tag = isInput ? connection.InputTagInterface : connection.OutputTagInterface;
            return (ITagExtProperty)tag;
        }
        /// <summary>
        /// 获取工程单位
        /// </summary>
        /// <param name="name"></param>
        /// <param name="bInput"></param>
        /// <returns></returns>
        public virtual string GetTagExtEngUnits(string name, bool bInput)
        {
            // Returns the unit stored for member name on the first connection with a non-null tag
            // in the chosen direction, or an empty string once a null connection ends the walk.
            // Example: if connection 0 has no input tag and connection 1 has one, the value comes
            // from connection 1 and later connections are never read.
            var i = 0;
            while (true)
            {
                var connection = GetConnection(i);
                if (connection == null)
                {
                    return "";
                }
                var tagExtProperty = GetTagExtProperty(connection, bInput);
                if (tagExtProperty == null)
                {
                    i++;
                    continue;
                }
                // A null property value passes through as null, which GetEngineeringUnit replaces
                // with its default.
                var engUnits = (string)tagExtProperty.GetTagExtendedProperty(TagExtProperty.Engunit, name);
                return  engUnits;
            }
          
           
        }
        /// <summary>
        /// Declared async void, so the caller continues without waiting for the dialog request to
        /// finish.
        /// </summary>
        public virtual async void ShowMessage(string msg)
        {
            var request = new RequestOk(this.Session.SessionId,Spectrum1734AnalogResource.MessageTitleWarning ,msg ,"warn", string.Empty);
            await this.Session.SendDialogRequest(request);
        }
        /// <summary>
        /// Writes to the same connection GetTagExtEngUnits reads from, the first one with a
        /// non-null tag in that direction. With no such connection nothing is written and no error
        /// is raised.
        /// </summary>
        public virtual void SetTagExtEngUnits(string name, bool bInput, string newValue)
        {
            var i = 0;
            while (true)
            {
                var connection = GetConnection(i);
                if (connection == null)
                {
                    break;
                }
                var tagExtProperty = GetTagExtProperty(connection, bInput);
                if (tagExtProperty == null)
                {
                    i++;
                    continue;
                }
                tagExtProperty.SetTagExtendedProperty(TagExtProperty.Engunit, name, newValue);
                break;
            }
        }

        public virtual void SetITagValue(string name, bool newValue)
        {
            try
            {
               ITag tag = _primaryModule.Module5.ConfigTagInterface;

                // Any failure is logged and swallowed, so callers cannot tell whether the write
                // happened.
                tag.Value[name] = newValue;
            }
            catch (Exception e)
            {
                 Logger.Error("Set sevice tag value[" + name + "] failed.", e);
            }

        }
        public virtual dynamic GetITagValue(string name)

        {
            try
            {

                ITag tag = _primaryModule.Module5.ConfigTagInterface;
                return tag.Value[name];
            }
            catch (Exception e)
            {
                Logger.Error("GetITagValueError", e);
                // On any failure the result is false, which callers reading booleans cannot tell
                // apart from a stored false.
                return false;
            }
        }

    #region EnumValue
        public virtual int GetEnumValue(string tagName)
        {
            try
            {
                ITag tag = _primaryModule.Module5.ConfigTagInterface;
                return tag.EnumValue[tagName];
            }
            catch (Exception e)
            {
                Logger.Error("Cannot get enum value from the tag member" + e.Message);
                // -1 is the failure value. Derived classes compare results against code ranges, so
                // -1 lands in whichever branch handles values outside every range.
                return -1;
            }
        }
        public void SetEnumValue(string tagName, int newValue)
        {
            try
            {
                ITag tag = _primaryModule.Module5.ConfigTagInterface;
                tag.EnumValue[tagName] = newValue;
            }
            catch (Exception e)
            {
                Logger.Error("Cannot set enum value from the tag member" + e.Message);
            }
        }

        public virtual string[] GetEnumStrings(string tagName)
        {
            try
            {
                ITag tag = _primaryModule.Module5.ConfigTagInterface;
                return tag.EnumStrings[tagName];
            }
            catch (Exception e)
            {
                Logger.Error("Cannot get enum strings from the tag member" + e.Message);
                // The fallback is a one-element array rather than an empty one, so callers that
                // blank or prefix each entry still produce one item.
                return new string[1] { string.Empty };
            }
        }
        #endregion
    }
}
