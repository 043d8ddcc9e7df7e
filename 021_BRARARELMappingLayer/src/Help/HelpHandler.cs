using System;
using System.Globalization;
using System.Threading.Tasks;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Common;

namespace BRARAREL.MappingLayer.Help
{
  /// <summary>
  /// Executes the action sequency in order to find specific help and open it.
  /// </summary>
  internal class HelpHandler : IDisposable
  {
    private static readonly Logger logger = Logger.GetLogger(typeof(HelpHandler));
    private readonly HelpSeeker m_hdHelp;
    private readonly HelpSeeker m_csvHelp;
    private ISession m_session;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="session">Session relates to endpoint requests</param>
    public HelpHandler(ISession session)
    {
      m_hdHelp = new HelpSeekerHd(session);
      m_csvHelp = new HelpSeekerCsv(session);
      m_session = session;
    }

    /// <summary>
    /// This function would search Help definition with help id passed by the user.
    /// </summary>
    /// <param name="requestParameters">Reads the "helpId" passed by is user</param>
    internal async virtual Task Help(RequestEndpointParameters requestParameters)
    {
      logger.Debug("Starting BRARAREL.MappingLayer.Help.HelpHandler.Help(...)");

      if (WebTechUDCWrapper.s_helpNotificationHandler is null)
      {
        logger.Error("Host help handler is not set in IConfig, can't open help");
        throw new PRIVADORGeneralException("Host help handler is not set in IConfig, can't open help");
      }

      // Passed help id to open help.
      string helpId = requestParameters.Contains("helpId") ? Convert.ToString(requestParameters.GetParameterValue("helpId", 0), CultureInfo.CurrentCulture) : string.Empty;
      logger.Info("Opening help: " + helpId);

      // Find help from Help Definition, online and offline paths
      logger.Debug("Starting m_hdHelp.FindHelp(" + helpId + ")");
      (string OnlineSubPath, string OfflinePath) = await m_hdHelp.FindHelp(helpId).ConfigureAwait(true);
      var onlineSubPath = OnlineSubPath;
      var offlinePath = OfflinePath;
      logger.Debug("Finished m_hdHelp.FindHelp() result: onlineSubPath=" + onlineSubPath + ", offlinePath=" + offlinePath + " ");

      if (string.IsNullOrEmpty(offlinePath))
      {
        logger.Debug("Starting m_csvHelp.FindHelp(" + helpId + ")");
        (onlineSubPath, offlinePath) = await m_csvHelp.FindHelp(helpId).ConfigureAwait(true);
        logger.Debug("Finished m_csvHelp.FindHelp() result: onlineSubPath=" + onlineSubPath + ", offlinePath=" + offlinePath + " ");
      }
      else
        logger.Debug("Help found by HD, skipping search by CSV");

      if (string.IsNullOrEmpty(offlinePath))
      {
        offlinePath = PathProvider.HelpErrorFile;
        logger.Debug("Variable offlinePath is empty, so set as error help: " + offlinePath);
      }

      // Invoking Event with 2 paramters. one is online help path, other one is offline/local help path.
      logger.Info("Help is going to open by help notification handler " + WebTechUDCWrapper.s_helpNotificationHandler.GetType().Name
        + " : onlineSubPath='" + onlineSubPath + "', offlinePath='" + offlinePath + "'");

      try
      {
        if (WebTechUDCWrapper.s_helpNotificationHandler is IHelpNotificationHandler2 localHelpHandler)
          localHelpHandler.OpenHelp(m_session, onlineSubPath, offlinePath);
        else
          WebTechUDCWrapper.s_helpNotificationHandler.OpenHelp(onlineSubPath, offlinePath);
      }
      catch (Exception exc)
      {
        logger.Error("Exception in s_helpNotificationHandler " + exc.Message);
      }

      logger.Info("Calling of help notification handler finished");
    }

    #region IDisposable Support

    private bool disposedValue;

    protected virtual void Dispose(bool disposing)
    {
      if (!disposedValue)
      {
        if (disposing)
        {
          m_hdHelp.Dispose();
          m_csvHelp.Dispose();
        }

        m_session = null;

        disposedValue = true;
      }
    }

    /// <summary>
    /// Disposes help resources
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion IDisposable Support
  }
}
