using System;
using System.Globalization;
using System.Linq;

using Properties = BRARAREL.Helper.AOPCore.Points.Properties;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Helper.AOPCore.Common;

namespace BRARAREL.Helper.AOPCore.Points
{
	public class OutputPointDiagnosticsHelper : BaseIAssemblyInfo
	{
		private static readonly Logger Logger = Logger.GetLogger(typeof(OutputPointDiagnosticsHelper));
		private string m_refreshAssemblyInterfaceName;

		public override void Init(ISession session, string startpointId)
		{
			base.Init(session, startpointId);
		}

		public override void Reset()
		{
			m_refreshAssemblyInterfaceName = null;
			base.Reset();
		}

		/// <summary>
		/// Return the value of the specified input parameter.
		/// </summary>
		/// <param name="inputParameter">Input parameter from 1 to 64</param>
		/// <returns>string value</returns>
		public static string ReturnInputParameterValue(int inputParameter)
		{
			return string.Format(CultureInfo.InvariantCulture, Properties.Resource.PtNumFormat_D2, inputParameter);
		}

		/// <summary>
		/// Try to get the attribute value of a assembly interface safety.
		/// If it's failed, return string.Empty.
		/// </summary>
		/// <param name="assemblyInterfaceNames">string: single assembly interface name, or object[]: multiple assembly interface names</param>
		/// <param name="attributeName">attribute name that is defined in the each assembly interface</param>
		/// <param name="rowIndex">the row index of a table.</param>
		/// <returns>the attribute value of a assembly interface</returns>
		public object GetSafeAttributeValue(object assemblyInterfaceNames, string attributeName, int rowIndex)
		{
			string tableFirstCellValue = string.Empty;
			if (assemblyInterfaceNames is string singleAssemblyInterface)
			{
				tableFirstCellValue = Convert.ToString(assemblyInterfaceNames, CultureInfo.InvariantCulture);
			}
			else if (assemblyInterfaceNames is object[] assemblyInterfaceNameArray)
			{
				if (assemblyInterfaceNameArray.Length == 0)
				{
					Logger.Error("It should be at least one assembly interface!");
				}
				else if (rowIndex < 0 || rowIndex > assemblyInterfaceNameArray.Length - 1)
				{
					Logger.Error("The rowIndex is out of range!");
				}
				else
				{
					tableFirstCellValue = Convert.ToString(assemblyInterfaceNameArray[rowIndex], CultureInfo.InvariantCulture)?.Trim();
				}
			}
			else
			{
				Logger.Error("The assembly interface is not a valid format!");
			}

			if (m_refreshAssemblyInterfaceName == null)
			{
				m_refreshAssemblyInterfaceName = tableFirstCellValue;
			}

			return GetSafeAttributeValue(tableFirstCellValue, attributeName);
		}

		/// <summary>
		/// Determines whether the assembly interface supports the specified attribute.
		/// </summary>
		/// <param name="assemblyInterfaceNames">string: single assembly interface name, or object[]: multiple assembly interface names</param>
		/// <param name="attributeName">attribute name that is defined in the each assembly interface</param>
		/// <param name="rowIndex">the row index of a table.</param>
		/// <returns>If the assembly interface supports the specified attribute, return true; otherwise, return false.</returns>
		public bool IsSafeAttributeSupported(object assemblyInterfaceNames, string attributeName, int rowIndex)
		{
			return !string.IsNullOrEmpty(Convert.ToString(GetSafeAttributeValue(assemblyInterfaceNames, attributeName, rowIndex), CultureInfo.CurrentCulture));
		}

		/// <summary>
		/// Sends the refresh Event.
		/// </summary>
		public virtual void ActionRefresh()
		{
			if (SafeRefresh(m_refreshAssemblyInterfaceName))
			{
				SendEvent("OPD_refresh");
			}
		}
	}
}
