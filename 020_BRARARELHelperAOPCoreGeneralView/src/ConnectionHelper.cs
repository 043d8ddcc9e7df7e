/*
 * Exposes a controller module's connections to the connection tab: it reads and writes each
 * connection's RPI, unicast/multicast choice and ControlNet scheduling, and works out which of
 * those controls are visible or enabled. It keeps two separate views. One is m_connections, the
 * module's non-hidden IConnection4 connections, which are enumerated by index; their RPI range
 * values are cached per index and dropped again after each read. The other is SupportedConnections
 * from ApplySupport, with a "primary" index pointing at the first connection whose RPI range is
 * not fixed. Init builds both views, Reset rebuilds only the second, and Dispose releases the COM
 * connections. RPI values arrive in milliseconds and are exposed in seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Interop.ModuleServicesInterfaces;
using Interop.PSConnection;
using Interop.PSModuleExtensions;
using PVSTRINGLib;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.Common.Support;
using BRARAREL.MappingLayer.Utilities;

namespace BRARAREL.Helper.AOPCore.GeneralView
{
  /// <summary>
  /// Class for handling the control and acquisition of information from the connection tab in the controller.
  /// </summary>
  public class ConnectionHelper : BaseHelper
  {
    private static readonly Logger logger = Logger.GetLogger(typeof( ConnectionHelper ));
    private static readonly Logger lockLogger = Logger.GetLogger( typeof( ConnectionHelper ) );
    /// <summary>
    /// Module connections that are not hidden, in enumeration order. Indexes passed to the
    /// per-connection methods refer to this list, not to the module's own connection numbers.
    /// </summary>
    private List<IConnection4> m_connections;
    /// <summary>
    /// Per-connection caches in milliseconds (a bool for enabled), each sized to m_connections. A
    /// null entry means the value must be fetched again through GetRPIRangeValue.
    /// </summary>
    private int?[] m_RPIRangeMinInt;
    private int?[] m_RPIRangeMaxInt;
    private int?[] m_RPIRangeStepInt;
    private bool?[] m_RPIEnabled;
    /// <summary>
    /// The connection ID
    /// </summary>
    private int m_ConnectionPrimaryID_singleConnection;
    /// <summary>
    /// Filled by ObtainSinglePortConnection. Its elements are cast to IConnection2, IConnection3 or
    /// IConnection4 where they are used.
    /// </summary>
    private ArrayList SupportedConnections { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="ConnectionHelper"/> class.
    /// </summary>
    public ConnectionHelper()
    {
    }

    /// <summary>
    /// Initialize Helper.
    /// </summary>
    /// <param name="session">Calling session for this Helper.</param>
    public override void Init(ISession session, string startpointId)
    {
      base.Init(session, startpointId);

      try
      {
        // The per-connection list must exist before any RPI or cast getter is called, because
        // those methods index m_connections and the cache arrays directly.
        GetSafeConnections();
        DoRefreshRPI_singleConnection();
      }
      catch(Exception exception) when(exception is COMException || exception is NullReferenceException)
      {
        logger.Error(exception.Message, exception);
      }
      catch(Exception exception)
      {
        logger.Error("Unexpected exception received: ", exception);
      }
    }

    /// <summary>
    /// Resets the module (<see cref="ConnectionHelper"/> class.)
    /// </summary>
    public override void Reset()
    {
      // Cleared first because ObtainSinglePortConnection only assigns the primary index when it
      // finds a connection with min != max. Without this, a stale index could survive into the new
      // connection set.
      m_ConnectionPrimaryID_singleConnection = 0;
      base.Reset();

      try
      {
        // Dropping ApplySupport makes ObtainSinglePortConnection create a new instance, so the
        // supported connections are queried again. m_connections is not rebuilt by Reset.
        ApplySupport = null;
        DoRefreshRPI_singleConnection();
      }
      catch(COMException)
      {
      }
      catch(Exception exception)
      {
        logger.Error("Unexpected exception received: ", exception);
        throw;
      }
    }


    /// <summary>
    /// Checks the drive module for ADDA support.
    /// </summary>
    /// <returns></returns>
    public bool IsSupportedAutoDiags()
    {
      bool isSupportedAutoDiags = false;

      // Stays false when the module does not implement IModule14.
      IModule14 module14 = AOPHelper.Module5 as IModule14;
      if(module14 != null)
      {
        module14.IsADDASupported(ref isSupportedAutoDiags);
      }

      return isSupportedAutoDiags;
    }

    /// <summary>
    /// Set once by Dispose. GetCastSelected and GetConnectionScheduledSelected check it so they do
    /// not read connections that FreeConnections has nulled.
    /// </summary>
    private bool DisposedValue { get; set; }

    protected override void Dispose(bool disposing)
    {
      logger.Info("Connection Helper Dispose method is called.");
      // The guard makes the release work run once, but base.Dispose is still called on every
      // Dispose call.
      if(!DisposedValue)
      {
        if(disposing)
        {
          // ApplySupport is disposed only on the explicit path, while the COM connections below
          // are released on both the explicit and finalizer paths.
          ApplySupport?.Dispose();
        }

        FreeConnections();

        ApplySupport = null;
        DisposedValue = true;
      }
      // ReSharper disable once RedundantBaseQualifier
      base.Dispose(disposing);
    }

    /// <summary>
    /// Releases every cached connection and then nulls the list slots instead of clearing the list.
    /// The count therefore stays the same, and GetSafeConnectionsCount keeps returning the old
    /// number after disposal.
    /// </summary>
    private void FreeConnections()
    {
      if(m_connections != null)
      {
        foreach(IConnection4 connection in m_connections)
        {
          ComSupport.ReleaseComObjectSafe(connection);
        }

        for(var i = 0; i < m_connections.Count; i++)
        {
          m_connections[i] = null;
        }
      }
      // SupportedConnections entries are only nulled here, not passed to ReleaseComObjectSafe.
      if(SupportedConnections != null)
      {
        for(var i = 0; i < SupportedConnections.Count; i++)
        {
          SupportedConnections[i] = null;
        }
      }
    }

    /// <summary>
    /// Asks the module for connection 0, 1, 2 and so on until it gets no IConnection4, an
    /// InvalidCastException, or an exception whose type name is CatalogDatabaseException. Any other
    /// exception is logged and rethrown. Hidden connections are skipped but the index still
    /// advances. For example, if the module has visible 0, hidden 1 and visible 2, the list holds
    /// [0, 2], so m_connections[1] is module connection 2.
    /// </summary>
    private void GetSafeConnections()
    {
      int numConnections;
      var connectionIndex = 0;

      lock(SyncLock)
      {
        m_connections = new List<IConnection4>();

        for(; ; )
        {
          try
          {
            var connection = AOPHelper.Module5.get_ConnectionInterface( connectionIndex ) as IConnection4;
            
            if(connection == null)
            {
              lockLogger.Error(string.Format("Failed to obtain IConnection4 interface for connection #{0}", connectionIndex));
              break;
            }

            if(!connection.IsHidden)
            {
              m_connections.Add(connection);
            }
          }
          catch(InvalidCastException)
          {
            // This occurs when the connection interface doesn't exist or isn't supported -- this is "normal"
            break;
          }
          catch(Exception exception)
          {
            // Database error: this is the code equivalent of the underlying problem, we can't tell what exception will be thrown. Exit loop early, log and rethrow
            if(exception.GetType().Name.Equals( "CatalogDatabaseException", StringComparison.OrdinalIgnoreCase ))
            {
              break;
            }
            
            lockLogger.Fatal( exception.Message, exception );
            throw;
          }

          ++connectionIndex;
        }

        // The caches are allocated only after enumeration finishes, with every entry null, so the
        // first read of each value fetches it from the connection. If the loop rethrows, the
        // arrays are not reallocated.
        numConnections = m_connections.Count;
        m_RPIRangeMinInt = new int?[numConnections];
        m_RPIRangeMaxInt = new int?[numConnections];
        m_RPIEnabled = new bool?[numConnections];
        m_RPIRangeStepInt = new int?[numConnections];
      }
    }

    /// <summary>
    /// Safely get connections count
    /// </summary>
    /// <returns>count of safe connections</returns>
    public virtual int GetSafeConnectionsCount()
    {
      return m_connections.Count;
    }

    /// <summary>
    /// Safely get the connection name.
    /// </summary>
    /// <param name="connectionIndex">Index of connection.</param>
    /// <returns><c>string</c> containing the name of the connection.</returns>
    public virtual string GetConnectionName(int connectionIndex)
    {
      // An index outside the list throws; a slot nulled by FreeConnections yields null.
      return GetConnectionName(m_connections[connectionIndex]);
    }

    private static string GetConnectionName(IConnection4 connection)
    {
      if(connection == null)
      {
        return null;
      }

      return connection.DisplayName;
    }


    /// <summary>
    /// Safely get the range minimum...
    /// </summary>
    /// <returns>The range minimum in seconds</returns>
    public virtual double GetSafeRPIRangeMin(int connectionIndex)
    {
      // Divides the cached milliseconds by 1000, so a minimum of 2000 ms is returned as 2.0 s.
      return GetRPIRangeValue(m_RPIRangeMinInt, connectionIndex) / 1000.0;
    }

    public virtual double GetSafeRPIRangeMax(int connectionIndex)
    {
      return GetRPIRangeValue(m_RPIRangeMaxInt, connectionIndex) / 1000.0;
    }

    /// <summary>
    /// Safely get RPI resolution.
    /// </summary>
    /// <returns>The RPI step in seconds</returns>
    public virtual double GetSafeRPIStep(int connectionIndex)
    {
      return GetRPIRangeValue(m_RPIRangeStepInt, connectionIndex) / 1000.0;
    }

    public virtual bool GetSafeRPIEnabled(int connectionIndex)
    {
      // True when the connection's range minimum differs from its maximum, meaning the RPI can be
      // changed.
      return GetRPIRangeValue(m_RPIEnabled, connectionIndex);
    }

    public virtual double GetSafeRPI(int connectionIndex)
    {
      // The null-conditional only covers a null list; an out-of-range index still throws.
      IConnection4 connection = m_connections?[connectionIndex];
      // Milliseconds are converted to seconds and rounded to one decimal, so an RPI of 12345 ms is
      // returned as 12.3 s and a missing connection as 0.
      return connection != null ? Math.Round(connection.RPI / 1000.0, 1) : 0;
    }

    public virtual void SetSafeRPI(int connectionIndex, object newValue)
    {
      IConnection4 connection = m_connections?[connectionIndex];
      if(connection != null)
      {
        // The value is parsed in the invariant culture, so "20.5" becomes 20500.0 ms whatever the
        // UI culture is.
        double computedValue = Convert.ToDouble(newValue, CultureInfo.InvariantCulture) * 1000.0;

        // Clamping to the Int32 range first keeps Convert.ToInt32 from throwing OverflowException
        // on huge inputs. Convert.ToInt32(double) rounds to the nearest integer, with ties going
        // to the even one.
        connection.RPI = Convert.ToInt32(
            computedValue > int.MaxValue
          ? int.MaxValue
          : computedValue < int.MinValue
            ? int.MinValue
            : computedValue );
      }
    }

    public virtual bool GetSafeUnicast(int connectionIndex)
    {
      // A null list or a nulled slot reads as multicast (false).
      return m_connections?[connectionIndex]?.EtherNetUnicast ?? false;
    }

    public virtual void SetSafeUnicast(int connectionIndex, object newValue)
    {
      IConnection4 connection = m_connections?[connectionIndex];
      if (connection != null)
      {
        var unicastSupported = false;
        var multiCastSupported = false;
       
        // The connection reports whether it accepts each mode. A request for a mode it does not
        // support throws rather than being ignored.
        connection.GetEtherNetUnicastSupport(out unicastSupported, out multiCastSupported);

        if(Convert.ToBoolean(newValue, CultureInfo.InvariantCulture))
        {
          if(unicastSupported)
          {
            connection.EtherNetUnicast = true;
          }
          else
          {
            throw new PRIVADORInvalidOperationException("Unicast not supported!");
          }
        }
        else
        {
          if(multiCastSupported)
          {
            connection.EtherNetUnicast = false;
          }
          else
          {
            throw new PRIVADORInvalidOperationException("Multicast not supported!");
          }
        }
      }
    }

    public virtual bool GetScheduleOverControlNet(int connectionIndex)
    {
      return m_connections?[connectionIndex]?.ControlNetScheduled ?? false;
    }

    public virtual void SetScheduleOverControlNet(int connectionIndex, bool value)
    {
      IConnection4 connection = m_connections?[connectionIndex];
      if(connection != null)
      {
        connection.ControlNetScheduled = value;
      }
    }

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so this is true for any EDS module, or for a module that
    /// both crosses EtherNet and supports unicast.
    /// </summary>
    public virtual bool InputTypeColumnVisible => IsEDSBasedModule() || AOPHelper.Module5.CrossesEtherNet && AOPHelper.Module5.IsEtherNetUnicastSupported;

    public virtual bool ConnectionUnicastEnable(int connectionIndex)
    {
      var connectionEnable = false;
      IConnection4 connection = m_connections?[connectionIndex];
      if(connection != null)
      {
        bool unicastSupported;
        bool multicastSupported;
        connection.GetEtherNetUnicastSupport(out unicastSupported, out multicastSupported);
        // The choice is only editable when both modes are supported; a connection offering one
        // mode has nothing to switch.
        connectionEnable = unicastSupported & multicastSupported;
      }
      // J2547 Do not allow direct unicast change. 
      if(connection is ISafetyConnection)
      {
        connectionEnable = connectionEnable && CommonInformationHelper.DefaultEnableState();
      }
      else
      {
        connectionEnable = connectionEnable && EnableStateSafetySecuredIgnore();
      }
      return connectionEnable;
    }

    /// <summary>
    /// Hidden when the module does not cross ControlNet or when every listed connection is a safety
    /// connection.
    /// </summary>
    public virtual bool ScheduleOverControlNetVisible => AOPHelper.Module5.CrossesControlNet && DoesStandardConnectionExist();

    public virtual bool ScheduleOverControlNetEnable(int connectionIndex)
    {
      var defaultState = CommonInformationHelper.DefaultEnableState();
      var useSchedCnetEnable = UseSchedCnetEnable(connectionIndex);
      // This indexes the list directly, so an invalid index throws here.
      var connectionIsSafety = m_connections[connectionIndex] is ISafetyConnection;

      // A safety connection never gets an editable scheduling choice, even when the other checks
      // pass.
      return defaultState && useSchedCnetEnable && (!connectionIsSafety);
    }

    public virtual bool InhibitModuleEnable
    {
      get
      {
        bool enable;
        // A rack-optimized Flex module always disables the inhibit control, whatever the
        // controller state is.
        if(IsFlexModuleRackOptimized())
        {
          enable = false;
        }
        else
        {
          var defaultState = CommonInformationHelper.DefaultEnableState();
          var canInhibitModule = AOPHelper.Module5.CanChangeInhibit;
          enable = defaultState && canInhibitModule;
        }
        return enable;
      }
    }

    public virtual bool MajorFaultEnable
    {
      get
      {
        var defaultState = CommonInformationHelper.DefaultEnableState();
        var canChangeCritical = AOPHelper.Module5.CanChangeCritical;

        return defaultState && canChangeCritical;
      }
    }

    #region Private Methods
    /// <summary>
    /// Each gate passes when the interface is absent. A connection that is not data-driven skips
    /// the priority check, and a module that is not EDS skips the EDS permission. The module must
    /// always cross ControlNet and support scheduling.
    /// </summary>
    private bool UseSchedCnetEnable(int connectionIndex)
    {
      var schedCnetEnable = false;
      var dataDrivenConnection = m_connections?[connectionIndex] as IDataDrivenConnection;
      var edsModule = AOPHelper.Module5 as IEDSModule;

      if(dataDrivenConnection == null || dataDrivenConnection.CanChangePriority)
      {
        if(AOPHelper.Module5.CrossesControlNet && AOPHelper.Module5.IsControlNetScheduledSupported)
        {
          if(edsModule == null || edsModule.CanChangeControlNetScheduled)
          {
            schedCnetEnable = true;
          }
        }
      }
      return schedCnetEnable;
    }

    private bool IsFlexModuleRackOptimized()
    {
      bool rackOptimized;

      IFlex flexModule = AOPHelper.Module5 as IFlex;
      if(flexModule == null)
      {
        rackOptimized = false;
      }
      else
      {
        rackOptimized = flexModule.IsFlexRackOptimized;
      }

      return rackOptimized;
    }

    /// <summary>
    /// Returns true at the first non-null, non-hidden connection that is not a safety connection,
    /// and false for a null or empty list.
    /// </summary>
    private bool DoesStandardConnectionExist()
    {
      if(m_connections != null)
      {
        foreach(IConnection4 connection in m_connections)
        {
          if(connection != null)
          {
            if(!connection.IsHidden && !(connection is ISafetyConnection))
            {
              return true;
            }
          }
        }
      }
      return false;
    }

    private bool IsEDSBasedModule()
    {
      return AOPHelper.Module5 is IEDSModule;
    }

    #endregion Private Methods

    #region Helpers

    /// <summary>
    /// One COM query fills all four caches for the index, but only the array that was asked for is
    /// cleared after it is read. For example, GetRPIRange calls Min and then Max: Min fetches a
    /// range of 2000..750000, returns 2000 and clears only its own entry; Max then returns the
    /// cached 750000 without a COM call and clears its entry. The next Min call fetches again. If
    /// the connection slot is null, default(T) is returned and nothing is cached.
    /// </summary>
    private T GetRPIRangeValue<T>(T?[] values, int connectionIndex) where T : struct
    {
      // invalidated, request data
      if (!values[connectionIndex].HasValue)
      {
        var connection = m_connections?[connectionIndex];
        if (connection != null)
        {
          connection.RPIRange(out int rpiRangeMin, out int rpiRangeMax );
          m_RPIRangeMinInt[connectionIndex] = rpiRangeMin;
          m_RPIRangeMaxInt[connectionIndex] = rpiRangeMax;
          // A fixed RPI shows as equal minimum and maximum.
          m_RPIEnabled[connectionIndex] = rpiRangeMin != rpiRangeMax;

          // 1000 ms is the fallback when the resolution cannot be read, either because the
          // property is not implemented or because of a catalog database exception.
          var rpiResolutionState = 1000;
          try
          {
            rpiResolutionState = connection.RPIResolution;
          }
          catch (NotImplementedException)
          {
            // OK, the catalog is not using IConnection4.RPIResolution
          }
          // Database error: this is the code equivalent of the underlying problem, we can't tell what exception will be thrown. Exit early, default to 1 second
          catch (Exception exception)
          {
            // The exception is again matched by type name; any other failure propagates to the
            // getter's caller.
            if (!exception.GetType().Name.Equals("CatalogDatabaseException",
              StringComparison.OrdinalIgnoreCase))
            {
              throw;
            }
          }

          // The step has a floor of one second: a resolution of 500 becomes 1000, while 2500 is
          // kept.
          m_RPIRangeStepInt[connectionIndex] = Math.Max(rpiResolutionState, 1000);
        }
      }

      // return saved off property
      var returnValue = values[connectionIndex].GetValueOrDefault();

      // invalidate
      values[connectionIndex] = null;

      return returnValue;
    }

    #endregion PRIVADOR RPI handling

    #region PRIVADOR Changes

    /// <summary>
    /// In seconds, set only by UpdateRangeSingleConnection. The value is kept from the last update,
    /// or 0, when there are no supported connections.
    /// </summary>
    public double RPIMin_singleConnection { get; private set; }

    public double RPIMax_singleConnection { get; private set; }

    /// <summary>
    /// Gets a value to check whether RPI controls are enabled.
    /// </summary>
    /// <returns></returns>
    public bool RPIEnabled_singleConnection()
    {
      bool enabled = false;
      if ( SupportedConnections.Count > 0 )
      {
        int rpiRangeMin, rpiRangeMax;
        ( (IConnection2)SupportedConnections[m_ConnectionPrimaryID_singleConnection] ).RPIRange( out rpiRangeMin, out rpiRangeMax );
        enabled = rpiRangeMin != rpiRangeMax;
      }
      return enabled;
    }

    public double GetRPIValue_singleConnection
    {
      get
      {
        double value = 0.0;
        if (SupportedConnections.Count > 0)
        {
          // Unlike GetSafeRPI, the value is not rounded here.
          value = ( (IConnection2)SupportedConnections[m_ConnectionPrimaryID_singleConnection] ).RPI / 1000.0;
        }
        return value;
      }
    }

    /// <summary>
    /// Sets the RPI value on all supported connections.
    /// </summary>
    /// <param name="value"></param>
    public void SetRPIValue_singleConnection(double value)
    {
      // Every supported connection receives the same RPI, not just the primary one, using the same
      // clamping as SetSafeRPI. An empty list writes nothing.
      foreach ( IConnection2 connection in SupportedConnections )
      {
        double computedValue = value * 1000.0;

        connection.RPI = Convert.ToInt32(
            computedValue > int.MaxValue
          ? int.MaxValue
          : computedValue < int.MinValue
            ? int.MinValue
            : computedValue );
      }
    }

    /// <summary>
    /// Gets the step value (RPI Resolution).
    /// </summary>
    /// <returns></returns>
    public double RPIStepValue_singleConnection()
    {
      var stepValue = 1000.0;

      if ( SupportedConnections.Count > 0 )
      {
        try
        {
          // The step is floored at one second and returned in seconds, so a resolution of 2500
          // gives 2.5 and 100 gives 1.0.
          stepValue = Math.Max( ( SupportedConnections[m_ConnectionPrimaryID_singleConnection] as IConnection3 ).RPIResolution, 1000 );
        }
        catch ( COMException )
        {
          // OK, then 1 second it is
        }
        catch ( Exception )
        {
          throw;
        }
      }

      return stepValue / 1000.0;
    }

    private ApplySupport ApplySupport { get; set; }

    /// <summary>
    /// Check for one Port connection.
    /// </summary>
    private void ObtainSinglePortConnection()
    {
      // An existing ApplySupport is reused; only Reset nulls it so that a fresh one is built.
      ApplySupport = ApplySupport == null ? new ApplySupport( AOPHelper.AopPrimaryModule,
        CommonInformationHelper, CommonInformationHelper.IValidate,
        CommonInformationHelper.IProfileServices, Session ) : ApplySupport;
      SupportedConnections = ApplySupport.GetSupportedConnections();
      // Picks the first connection whose range is adjustable (min != max). A connection whose
      // range query raises a COM error is skipped, and the index keeps its current value if none
      // qualifies.
      for ( var i = 0; i < SupportedConnections.Count; i++ )
      {
        try
        {
          int rpiMin, rpiMax;
          ((IConnection2)SupportedConnections[i]).RPIRange( out rpiMin, out rpiMax );
          if ( rpiMin != rpiMax )
          {
            m_ConnectionPrimaryID_singleConnection = i;
            break;
          }
        }
        catch ( COMException comException )
        {
          logger.Debug( string.Format("Error when obtaining supported connections: {0}",  comException) );
          // OK, no fallback possible --> handled below
        }
        catch ( Exception )
        {
          throw;
        }
      }
    }

    /// <summary>
    /// Updates the RPI range of the primary connection.
    /// </summary>
    private void UpdateRangeSingleConnection()
    {
      if ( SupportedConnections.Count > 0 )
      {
        int rpiMin, rpiMax;
        ( (IConnection2)SupportedConnections[m_ConnectionPrimaryID_singleConnection] ).RPIRange( out rpiMin, out rpiMax );

        // Milliseconds become seconds, so a range of 1000..100000 gives 1.0 and 100.0.
        RPIMin_singleConnection = rpiMin / 1000.0;
        RPIMax_singleConnection = rpiMax / 1000.0;
      }
    }

    /// <summary>
    /// Refreshes the primary connection and its RPI range.
    /// </summary>
    public void DoRefreshRPI_singleConnection()
    {
      // The order matters: the connection list and primary index must be current before the range
      // is read from SupportedConnections[primary].
      ObtainSinglePortConnection();
      UpdateRangeSingleConnection();
    }

    /// <summary>
    /// Gets the connection name for the primary connection.
    /// </summary>
    /// <returns></returns>
    public string GetConnectionName()
    {
      IConnection4 sc = null;
      if(SupportedConnections.Count > 0)
      {
        try
        {
          // An index at or past Count makes the ArrayList indexer throw
          // ArgumentOutOfRangeException. That is logged here, and the method returns an empty
          // string; it also returns an empty string when the entry is not an IConnection4.
          sc = SupportedConnections[m_ConnectionPrimaryID_singleConnection] as IConnection4;
        }
        catch(ArgumentOutOfRangeException exception)
        {
          logger.Error("Invalid connection requested: ", exception);
        }
      }
      return sc != null ? GetConnectionName(sc) : string.Empty;
    }

    public bool GetUnicastValue_singleConnection
    {
      get
      {
        bool modIsCrossingEnet = AOPHelper.AopPrimaryModule.Module5.CrossesEtherNet;
        // This reads from the first supported connection (index 0), not from the primary RPI
        // connection. It is false when the list is empty or the module does not cross EtherNet.
        bool selectedIsCrossingEnet = SupportedConnections.Count != 0 && modIsCrossingEnet;
        if (!selectedIsCrossingEnet)
        {
          return false;
        }

        IConnection2 unicastpc = (IConnection2)SupportedConnections[0];
        return unicastpc.EtherNetUnicast;
      }
    }

    /// <summary>
    /// Sets the unicast value.
    /// </summary>
    /// <param name="value"></param>
    public void SetUnicastValue_singleConnection(bool value)
    {
      foreach(IConnection2 connection in SupportedConnections)
      {
        
        // The two safety output types are never switched; the type names are compared ordinally.
        bool b = !string.Equals(connection.Type, "SafetyOutput", StringComparison.Ordinal) &&
                 !string.Equals(connection.Type, "SafetyOutputDataDriven", StringComparison.Ordinal);
        if(b)
        {
          try
          {
            connection.EtherNetUnicast = value;  
          } 
          catch(COMException exception)
          {
            logger.Debug(string.Format("Expected exception: {0}", exception));
            // The first COM failure ends the loop, so the connections after it keep their previous
            // setting.
            return;
          }
          catch ( Exception )
          {
            throw;
          }
          
        }
      }
    }

    /// <summary>
    /// Enables the unicast value.
    /// </summary>
    public bool UnicastEnabled_singleConnection()
    {
      var isCommOnlyEtherNet = AOPHelper.AopPrimaryModule.Module5.IsEtherNetUnicastOnly;
      var isMulticastOnlyEtherNet = AOPHelper.AopPrimaryModule.Module5.IsEtherNetMulticastOnly;
      var isUnicastOnlyEtherNet = AOPHelper.AopPrimaryModule.Module5.IsUnicastSupportDisabled;
      // Both multicast and unicast are checked for support individually because cnet can not route unicast
      var isCnetRouted = AOPHelper.AopPrimaryModule.Module5.CanRouteUnicastConnections; // unicast OR multicast
      var isVersionGreaterThan7 = AOPHelper.AopPrimaryModule.Module5.DoesThisVersionSupportEtherNetUnicast;
      var isAllowLiveUpdates = CommonInformationHelper.DefaultEnableState();
      var isEnabled = false;

      // A module limited to a single mode gets no editable choice. When IsUnicastSupportDisabled
      // is set, the control stays enabled only while the first connection is currently unicast,
      // and only under the same live-update, version and routing conditions as the general case.
      if(isMulticastOnlyEtherNet || isCommOnlyEtherNet)
      {
        isEnabled = false;
      }
      else if (isUnicastOnlyEtherNet)
      {
        isEnabled = GetUnicastValue_singleConnection && isAllowLiveUpdates
                    && isVersionGreaterThan7 && isCnetRouted;
      }
      else
      {
        isEnabled = isAllowLiveUpdates
                 && isVersionGreaterThan7 && isCnetRouted;
      }
      return isEnabled;
    }

    public bool UnicastVisible_singleConnection()
    {
      var isConnectionCastable = AOPHelper.AopPrimaryModule.Module5.IsEtherNetUnicastSupported;
      var isCrossingEnet = AOPHelper.AopPrimaryModule.Module5.CrossesEtherNet;
      var hasRackLOM = AOPHelper.AopPrimaryModule.Module5.get_IsRackOptimized(0);
      IPort downstreamPort = null;
      AddressDisplayInfo addressDiaplyInfo = default(AddressDisplayInfo);
      string downstreamDisplayText = null;

      try
      {
        (AOPHelper.AopPrimaryModule.Module5 as IModule14)
          .GetDownstreamDisplayInfo(ref addressDiaplyInfo, ref downstreamDisplayText);

        // The downstream port is only requested when the display info reports a child; otherwise
        // it stays null.
        if (addressDiaplyInfo != AddressDisplayInfo.No_Child)
        {
          downstreamPort = (AOPHelper.AopPrimaryModule.Module5 as ITopology).DownstreamPort;
        }
      }
      catch (COMException comException)
      {
        logger.Debug(string.Format("Exception when obtaining downstreamPort: {0}", comException));
        downstreamPort = null;
      }
      catch ( Exception )
      {
        throw;
      }

      // A module that is rack-optimized at index 0 but has no downstream port hides the unicast
      // control. For example, rack-optimized with No_Child gives a null port and the control is
      // hidden.
      var childMissingForRackLOM = (hasRackLOM && downstreamPort == null) ? 1 : 0;
      var noChildForRackLOM = childMissingForRackLOM != 0;

      return SupportedConnections.Count != 0 && isConnectionCastable && isCrossingEnet && (!noChildForRackLOM);
    }

    public bool ControlNetVisible_singleConnection()
    {
      return SupportedConnections.Count > 0 && AOPHelper.AopPrimaryModule.Module5.CrossesControlNet;
    }

    /// <summary>
    /// Gets the enabled state of the ControlNet RadioButton.
    /// </summary>
    public bool ControlNetEnabled_singleConnection()
    {
      var isCnetPromisable = AOPHelper.AopPrimaryModule.Module5.IsControlNetScheduledSupported;
      // The final clause reduces to "scheduling is supported, or the first connection is not
      // currently scheduled". An unsupported module can therefore only see the control enabled
      // while the option is off.
      return CommonInformationHelper.DefaultEnableState()
             && AOPHelper.AopPrimaryModule.Module5.CrossesControlNet
             && (isCnetPromisable || (!isCnetPromisable && !GetControlNet_singleConnection));
    }

    /// <summary>
    /// Gets the value of control net being scheduled for use offline.
    /// </summary>
    /// <returns></returns>
    public bool GetControlNet_singleConnection
    {
      get
      {
        var isSelectValue = false;
        if(SupportedConnections.Count > 0)
        {
          // Only the first supported connection is read, and only when AOPHelper.Module5 crosses
          // ControlNet.
          isSelectValue = AOPHelper.Module5.CrossesControlNet ?
            ((IConnection2)SupportedConnections[0]).ControlNetScheduled : false;
        }
        return isSelectValue;
      }
    }

    /// <summary>
    /// Sets ControlNet scheduling on all supported connections and refreshes the RPI data.
    /// </summary>
    public void SetControlNet_singleConnection(bool value)
    {
      foreach(var connection in SupportedConnections)
      {
        ((IConnection2)connection).ControlNetScheduled = value;
      }
      // The primary connection and its range are re-read after the change, so RPIMin/RPIMax and
      // the primary index reflect the connections as they are after the write.
      DoRefreshRPI_singleConnection();
    }

    /// <summary>
    /// Gets a value to check whether controls should be visible.
    /// </summary>
    /// <returns></returns>
    public bool ConnectionDefined_singleConnection
    {
      get
      {
        return SupportedConnections.Count > 0;
      }
    }

    /// <summary>
    /// Produces either a fixed key string or a "min - max" range in seconds. A data-driven
    /// connection with a fixed RPI gets the key for its FixedRPIReason, or an empty string for an
    /// unknown reason. An adjustable data-driven safety connection gets the safety-page key. A
    /// safety connection that is not data-driven is keyed by its type, and other types yield an
    /// empty string. Every remaining connection gets its formatted range.
    /// </summary>
    public string GetRPIRange( int index )
    {
      string range = string.Empty;

      var connection = m_connections[index] as IDataDrivenConnection;
      var safetyCxn = m_connections[index] as ISafetyConnection;

      if(connection != null)
      {
        if(!connection.CanChangeRpi)
        {
          switch(m_connections[index].FixedRPIReason)
          {
            
              // Not for Safety Connection
              case FixedRPIReason.SafetyTaskWatchdog:
              {
                range = "CCDA2C2C-8A9E-4C8B-989D-ABB6537A2F00.SetBySafetyTask";
                break;
              }
              // Not for Safety Connection
              case FixedRPIReason.GroupedAxisTaskWatchdog:
              {
                range = "CCDA2C2C-8A9E-4C8B-989D-ABB6537A2F00.SetByMotionGroup";
                break;
              }
              // Not for Safety Connection
              case FixedRPIReason.OfflineOnly:
              {
                range = "CCDA2C2C-8A9E-4C8B-989D-ABB6537A2F00.OfflineOnly";
                break;
              }
            default:
            {
              logger.Error("Unknown FixedRPIReason:" + m_connections[index].FixedRPIReason);
              // Leave the range blank - as default
              break;
            }
          }
        }
        else
        {
          if(safetyCxn != null)
          {
            range = "CCDA2C2C-8A9E-4C8B-989D-ABB6537A2F00.SetOnSafetyPage";
          }
          else
          {
            // "#0.0" gives one decimal, so 2000..750000 ms is shown as "2.0 - 750.0". Min is read
            // before Max, so both come from a single COM fetch.
            range = $"{GetSafeRPIRangeMin(index):#0.0} - {GetSafeRPIRangeMax(index):#0.0}";
          } 
        }
      } 
      else if(safetyCxn != null)
      {
        if(m_connections[index].Type.Equals("SafetyInput"))
        {
          range = "CCDA2C2C-8A9E-4C8B-989D-ABB6537A2F00.SetOnSafetyPage";
        }
        else if(m_connections[index].Type.Equals("SafetyOutput"))
        {
          range = "CCDA2C2C-8A9E-4C8B-989D-ABB6537A2F00.SetBySafetyTask";
        }
      }
      else
      {
        range = $"{GetSafeRPIRangeMin(index):#0.0} - {GetSafeRPIRangeMax(index):#0.0}";
      }

      return range;
    }

    /// <summary>
    /// The values use the same codes as GetCastSelected and SetCastSelected: 2 for unicast, 1 for
    /// multicast and 0 for N/A. A connection supporting neither mode gets an empty list, and the
    /// safety output types get only the N/A item.
    /// </summary>
    public ICollection<Dictionary<string, object> > GetCastList( int index )
    {
      var castList = new List<Dictionary<string, object>>();

      if (!m_connections[index].Type.Equals("SafetyOutputDataDriven") &&
          !m_connections[index].Type.Equals("SafetyOutput"))
      {
        m_connections[index].GetEtherNetUnicastSupport( out var supportsUnicast, out var supportsMulticast );

        if (supportsUnicast)
        {
          castList.Add(CreateDropdownItem("CCDA2C2C-8A9E-4C8B-989D-ABB6537A2F00.UniCast", 2));
        }
        if (supportsMulticast)
        {
          castList.Add(CreateDropdownItem("CCDA2C2C-8A9E-4C8B-989D-ABB6537A2F00.MultiCast", 1));
        }
      }
      else
      {
        castList.Add(CreateDropdownItem("CCDA2C2C-8A9E-4C8B-989D-ABB6537A2F00.NA", 0));
      }

      return castList;
    }

    /// <summary>
    /// Item values 0 and 1 match the codes returned by GetConnectionScheduledSelected and accepted
    /// by SetConnectionScheduledSelected.
    /// </summary>
    public ICollection<Dictionary<string, object> > GetConnectionScheduledList()
    {
      return new List<Dictionary<string, object> > {
        CreateDropdownItem(
          StringServerManager.GetMessage(
          StringServerManager.EStringServer.eNonSafetyDisplay, 
          (int)ESTRNonSafety.EEthernetScheduled), 0), 
        CreateDropdownItem(
          StringServerManager.GetMessage(
          StringServerManager.EStringServer.eNonSafetyDisplay, 
          (int)ESTRNonSafety.EControlNetScheduled), 1)
      };
    }

    public int GetConnectionScheduledSelected(int index)
    {
      // -1 means "no selection" and is returned after disposal or when the scheduling column is
      // hidden.
      int scheduled = -1;
      if(!DisposedValue && ScheduleOverControlNetVisible)
      {
        scheduled = m_connections[index].ControlNetScheduled ? 1 : 0;
      }
      return scheduled;
    }

    public void SetConnectionScheduledSelected( int index, int value )
    {
      // Any value other than 1, including -1, clears ControlNet scheduling.
      m_connections[index].ControlNetScheduled = value == 1;
    }

    public int GetCastSelected( int index )
    {
      int cast = -1;

      if ( !DisposedValue && InputTypeColumnVisible )
      {
        if(!m_connections[index].Type.Equals("SafetyOutputDataDriven") &&
          !m_connections[index].Type.Equals("SafetyOutput"))
        {
          cast = m_connections[index].EtherNetUnicast ? 2 : 1;
        }
        else
        {
          // The safety output types report 0 (N/A) because they have no cast choice.
          cast = 0;
        }
      }

      return cast;
    }

    public void SetCastSelected( int index, int value )
    {
      // Only the unicast (2) and multicast (1) codes are accepted; 0, the N/A code, throws.
      if (value == 2)
      {
        m_connections[index].EtherNetUnicast = true;
      }
      else if (value == 1)
      {
        m_connections[index].EtherNetUnicast = false;
      }
      else
      {
        throw new PRIVADORInvalidOperationException( "Invalid connection type:" + value );
      }
    }
    
    public bool IsDisableChangeRPI(int index)
    {
      // RPI editing is disabled for every safety connection, and for every other connection when
      // the redundancy or run-mode checks fail.
      return (m_connections[index] is ISafetyConnection) || !EnableStateSafetySecuredIgnore();
    }

    public bool IsDisableChangeADDA()
    {
      // True only when the module reports feature 1 enabled and the controller is online.
      return (AOPHelper.Module5 as IModule7).IsFeatureEnabled(1) && CommonInformationHelper.IsControllerOnline;
    }

    private static Dictionary<string, object> CreateDropdownItem( string label, object value)
    {
      // The "value" and "label" keys make up the entry shape used by every dropdown list this
      // helper returns.
      return new Dictionary<string, object>
      {
        { "value", value }, {"label", label }
      };
    }

    /// <summary>
    /// False when the controller is the secondary of a redundant pair, in hard run mode, or in an
    /// unknown mode.
    /// </summary>
    private bool EnableStateSafetySecuredIgnore() => 
    !CommonInformationHelper.IsRedundancyStateSecondary() &&
      !CommonInformationHelper.IsControllerInHardRunMode &&
      !CommonInformationHelper.IsControllerInUnknownMode;

    #endregion PRIVADOR Changes
  }
}
