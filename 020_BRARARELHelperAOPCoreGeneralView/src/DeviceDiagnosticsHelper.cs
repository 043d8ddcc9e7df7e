using System;
using System.Text;
using BRARAREL.Common.Interfaces;
using BRARAREL.Helper.AOPCore.Common;

namespace BRARAREL.Helper.AOPCore.GeneralView
{
  /// <summary>
  /// Class for handling the information in "Device Diagnostics" tab.
  /// </summary>
  public class DeviceDiagnosticsHelper : BaseIAssemblyInfo
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceDiagnosticsHelper"/> class.
    /// </summary>
    public DeviceDiagnosticsHelper()
    {
    }

    /// <summary>
    /// Initialize Helper.
    /// </summary>
    /// <param name="session">Calling session for this Helper.</param>
    public override void Init(ISession session, string startpointId)
    {
      base.Init(session, startpointId);
    }

    /// <summary>
    /// SupportsGr1AdapterData
    /// </summary>
    /// <value>true/false</value>
    public virtual bool SupportsGr1AdapterData => CommonInformationHelper.IsAdapter;

    /// <summary>
    /// Fetch assembly Interface attribute values
    /// </summary>
    /// <param name="assembyInterfaceName">Assembly interface name</param>
    /// <param name="attributeName">Name of Attribute</param>
    /// <param name="groupNumber">Assembly Group Number, "0" for GR0Data "1" for Gr1AdapterData</param>
    /// <returns>Interface attribute value </returns>
    public object GetSafeAttributeValue(string assembyInterfaceName, string attributeName, int groupNumber)
    {
      object attributeValue = string.Empty;
      if(CommonInformationHelper.IsControllerOnline)
      {
        if((groupNumber == 0) || (groupNumber == 1 && SupportsGr1AdapterData))
        {
          attributeValue = GetSafeAttributeValue(assembyInterfaceName, attributeName);
        }
      }
      return attributeValue;
    }

    /// <summary>
    /// Fetch assembly Interface attribute values
    /// </summary>
    /// <param name="assemblyInterfaceName">Assembly interface name</param>
    /// <param name="attributeName">Name of Attribute</param>
    /// <param name="isSupported">Whether the attribute is supported</param>
    /// <returns>Interface attribute value </returns>
    public object GetSafeAttributeValue(string assemblyInterfaceName, string attributeName, bool isSupported)
    {
      object attributeValue = string.Empty;
      if(isSupported)
      {
        attributeValue = GetSafeAttributeValue(assemblyInterfaceName, attributeName);
      }
      return attributeValue;
    }

    /// <summary>
    /// Gets the safe attribute value grand master clock ID.
    /// </summary>
    /// <returns></returns>
    public virtual string GetSafeAttributeValueGrandMasterClockID(string assembyInterfaceName, string attributeName)
    {
      var clockIDBuilder = new StringBuilder();

      if(CommonInformationHelper.IsControllerOnline)
      {
        try
        {
          //Get all Clock ID bytes and convert it to hex format 
          for(var index = 0; index < 8; index++)
          {
            var reading = Convert.ToInt32(GetSafeAttributeValue(assembyInterfaceName, attributeName + $"[{index}]", 0), System.Globalization.CultureInfo.InvariantCulture);
            clockIDBuilder.Append($"{reading:X2}");
          }
        }
        catch(FormatException)
        {
          // If a value couldn't be converted to an int, return an empty ID
          clockIDBuilder.Clear();
        }
      }
      return clockIDBuilder.ToString();
    }

    public virtual object GetSafeAttributeValueForModuleRoleAdapter(string assembyInterfaceName, string attributeName)
    {      
      return GetSafeAttributeValue(assembyInterfaceName, attributeName, 1);
    }

    /// <summary>
    /// Retry button will be shown when comm error happens
    /// </summary>
    /// <returns></returns>
    public virtual bool IsRetryButtonShown()
    {
      //Show retry button when comm error happens
      return CommunicationError;
    }
  }
}
