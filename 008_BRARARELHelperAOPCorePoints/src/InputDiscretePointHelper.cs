using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.Points.Common;
using BRARAREL.Helper.AOPCore.Common.Support;

namespace BRARAREL.Helper.AOPCore.Points
{
	/// <summary>
	/// ChatterCount and ChatterTime control class
	/// </summary>
	public class InputDiscretePointHelper : BaseHelper
	{
		/// <summary>
		/// Logger for this class
		/// </summary>
		private static readonly Logger logger = Logger.GetLogger(typeof(InputDiscretePointHelper));

		private readonly ConcurrentDictionary<string, ChatterCountData> m_chatterCountData;

		/// <summary>
		/// Initializes a new instance of the <see cref="InputDiscretePointHelper"/> class.
		/// </summary>
		public InputDiscretePointHelper()
		{
			m_chatterCountData = new ConcurrentDictionary<string, ChatterCountData>();
		}

		public override void Init(ISession session, string startpointId)
		{
			base.Init(session, startpointId);
		}

		public override void Reset()
		{
			m_chatterCountData.Clear();

			base.Reset();
		}

		private int GetChatterCount(string attributeName)
		{
			//if controller not load, the value will be null
			int CHATTER_COUNT = TryGetChatterCount(attributeName);

			if (!m_chatterCountData.ContainsKey(attributeName))
			{
				ChatterCountData data;
				if (0 == CHATTER_COUNT)
				{
					data = new ChatterCountData
					{
						ChatterDetectionEnabled = false
					};
				}
				else
				{
					data = new ChatterCountData
					{
						ChatterDetectionEnabled = true,
						LastValue = CHATTER_COUNT
					};
				}
				m_chatterCountData.TryAdd(attributeName, data);
			}

			return CHATTER_COUNT;
		}

		private int TryGetChatterCount(string attributeName)
		{
			var CHATTER_COUNT = Constants.InputDiscretePointHelper.CHATTER_COUNT_DEFAULT_VALUE;
			try
			{
				CHATTER_COUNT = Convert.ToInt32(AOPHelper.Module5.ConfigTagInterface.Value[attributeName], CultureInfo.InvariantCulture);
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message, ex);
				throw;
			}

			return CHATTER_COUNT;
		}

		/// <summary>
		/// Return the ChatterCount attribute display value.
		/// </summary>
		/// <param name="attributeName">ChatterCount attribute name</param>
		/// <returns>attribute display value</returns>
		public int GetChatterCountDisplayValue(string attributeName)
		{
			if (m_chatterCountData.TryGetValue(attributeName, out ChatterCountData chatterCountData))
			{
				return (int)(chatterCountData.LastValue);
			}
			else
			{
				return GetChatterCount(attributeName);
			}
		}

		/// <summary>
		/// refreshes the value of chatter count attribute when the attribute is changed.
		/// </summary>
		/// <param name="attributeName">ChatterCount attribute name</param>
		public void ChatterCountRefresh(string attributeName)
		{
			if (m_chatterCountData.TryGetValue(attributeName, out ChatterCountData chatterCountData))
			{
				if (chatterCountData.FirstRefresh)
				{
					chatterCountData.FirstRefresh = false;
					//the first refresh by control group
					return;
				}

				var chatterCount = TryGetChatterCount(attributeName);
				//check ChatterCount value change
				if ((chatterCountData.LastValue != null) && ((int)(chatterCountData.LastValue) != chatterCount))
				{
					if (0 == chatterCount)
					{
						chatterCountData.LastValue = Constants.InputDiscretePointHelper.CHATTER_COUNT_DEFAULT_VALUE;
						SetChatterEnabledToFalse(attributeName);
					}
					else
					{
						chatterCountData.LastValue = chatterCount;
						if (chatterCountData.ChatterDetectionEnabled)
						{
							SendEvent("ChatterCount_Changed");
						}
						else
						{
							SetChatterEnabledToTrue(attributeName);
						}
					}
				}
				else if (Constants.InputDiscretePointHelper.CHATTER_COUNT_DEFAULT_VALUE == chatterCount)
				{
					// If configure chatter detection after creating IDP, it has no result in AOPs when  ChatterCount chatterCountData.ChatterDetectionEnabled == false, need to sendEvent.
					if (chatterCountData.ChatterDetectionEnabled == false)
					{
						SetChatterEnabledToTrue(attributeName);
					}
				}

			}
		}

		/// <summary>
		/// Return whether chatter detection enabled.
		/// </summary>
		/// <param name="attributeName">the name of the ChatterCount attribute</param>
		/// <returns>in this context chatter detection enabled means ChatterCount attr.Value is not zero;
		/// its a bool value that will be converted to string</returns>
		public virtual bool GetChatterDetectionEnabled(string attributeName)
		{
			try
			{
				//Reset、ApplyChanges、CloseSession don't SetChatterCount
				bool ret;
				if (m_chatterCountData.ContainsKey(attributeName))
				{
					ret = m_chatterCountData[attributeName].ChatterDetectionEnabled;
				}
				else
				{
					ret = Convert.ToBoolean(GetChatterCount(attributeName));
				}
				return ret;
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message, ex);
				throw;
			}
		}

		/// <summary>
		/// Perform the action for the chatter check box event.
		/// </summary>
		/// <param name="attributeName">the name of the ChatterCount attribute</param>
		/// <param name="newValue">whether to enable chatter detection in this context</param>
		public virtual void SetChatterDetectionEnabled(string attributeName, bool newValue)
		{
			if (newValue)
			{
				SetChatterEnabledToTrue(attributeName);
			}
			else
			{
				SetChatterEnabledToFalse(attributeName);
			}
		}

		/// <summary>
		/// Perform the action for the chatter check box event.
		/// </summary>
		/// <param name="chatterCountAttrName">the name of the chatter count attribute</param>
		/// <param name="chatterTimeAttrName">the name of the chatter time attribute, if null should not try to set it</param>
		/// <param name="newValue">whether to enable chatter detection in this context</param>
		public virtual void SetChatterDetectionEnabled(string chatterCountAttrName, string chatterTimeAttrName, bool newValue)
		{
			if (newValue)
			{
				SetChatterEnabledToTrue(chatterCountAttrName, chatterTimeAttrName);
			}
			else
			{
				SetChatterEnabledToFalse(chatterCountAttrName);
			}
		}

		/// <summary>
		/// Gets the minimum value to enable the chatter.
		/// </summary>
		public virtual int ChatterCountMinValue
		{
			get { return Constants.InputDiscretePointHelper.CHATTER_COUNT_MIN_VALID_ENABLED_VALUE; }
		}

		private void SetChatterEnabledToTrue(string attributeName)
		{
			var newCountValue = Constants.InputDiscretePointHelper.CHATTER_COUNT_DEFAULT_VALUE;
			try
			{
				m_chatterCountData[attributeName].ChatterDetectionEnabled = true;
				//if the last value was not loaded (null), use the default value.
				if (m_chatterCountData[attributeName].LastValue != null)
				{
					newCountValue = (int)(m_chatterCountData[attributeName].LastValue);
				}
				else
				{
					m_chatterCountData[attributeName].LastValue = newCountValue;
				}

				//need force writing to restore range
				if (newCountValue == Constants.InputDiscretePointHelper.CHATTER_COUNT_DISABLED_VALUE)//0
				{
					AOPHelper.Module5.ConfigTagInterface.Value[attributeName] = Constants.InputDiscretePointHelper.CHATTER_COUNT_DEFAULT_VALUE;
				}
				else
				{
					AOPHelper.Module5.ConfigTagInterface.Value[attributeName] = newCountValue;
				}

				SendEvent("IDP_Changed");
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message, ex);
				throw;
			}
		}

		private void SetChatterEnabledToTrue(string chatterCountAttrName, string chatterTimeAttrName)
		{
			SetChatterEnabledToTrue(chatterCountAttrName);

			//the chatterCountAttrName may have no chatterTimeAttrName configured
			try
			{
				if (chatterTimeAttrName != null)
				{
					var value = AOPHelper.Module5.ConfigTagInterface.Value[chatterTimeAttrName];
					if (value == null
						|| (int)AOPHelper.Module5.ConfigTagInterface.MinValue[chatterTimeAttrName] > (int)value
						|| (int)value > (int)AOPHelper.Module5.ConfigTagInterface.MaxValue[chatterTimeAttrName])
					{
						var chatterTime = Constants.InputDiscretePointHelper.CHATTER_TIME_DEFAULT_VALUE;
						AOPHelper.Module5.ConfigTagInterface.Value[chatterTimeAttrName] = chatterTime;
						SendEvent("IDP_Changed");
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message, ex);
				throw;
			}
		}

		// Set the value to be 0 to DISABLED chatter detection
		private void SetChatterEnabledToFalse(string attributeName)
		{
			try
			{
				m_chatterCountData[attributeName].ChatterDetectionEnabled = false;
				AOPHelper.Module5.ConfigTagInterface.Value[attributeName] = Constants.InputDiscretePointHelper.CHATTER_COUNT_DISABLED_VALUE;

				SendEvent("IDP_Changed");
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message, ex);
				throw;
			}
		}

		/// <summary>
		/// Sets chatter count value, and records it if it is enabled.
		/// </summary>
		/// <param name="attributeName">the name of the chatter count attribute</param>
		/// <param name="newValue">new value to set</param>
		public virtual void SetChatterCount(string attributeName, object newValue)
		{
			if (m_chatterCountData.ContainsKey(attributeName))
			{
				m_chatterCountData[attributeName].LastValue = newValue;
			}
			else
			{
				ChatterCountData data = new ChatterCountData
				{
					LastValue = newValue
				};
				m_chatterCountData.TryAdd(attributeName, data);
			}

			AOPHelper.Module5.ConfigTagInterface.Value[attributeName] = newValue;
		}

		/// <summary>
		/// Gets the ChatterTime attribute current value.
		/// </summary>
		/// <param name="attributeName">the name of the ChatterTime attribute</param>
		/// <returns>the value of the ChatterTime attribute</returns>
		public virtual object GetChatterTime(string attributeName)
		{
			return AOPHelper.Module5.ConfigTagInterface.Value[attributeName];
		}

		/// <summary>
		/// If the Chatter Detection Enabled is true, then force write the ChatterCount value to make it save.
		/// If force writing for a ChatterCount failed, then return false to cancel the Save operation.
		/// </summary>
		/// <returns>true for succeeding; false for failing</returns>
		protected override async Task<bool> OnPreApply()
		{
			bool result = true;

			// ChatterDetectionEnabled = true and ChatterCount = 0, need to force write to save.
			foreach (var item in m_chatterCountData)
			{
				if (item.Value.ChatterDetectionEnabled)
				{
					if ((item.Value.LastValue != null) && ((int)(item.Value.LastValue) != 0))
					{
						AOPHelper.Module5.ConfigTagInterface.Value[item.Key] = item.Value.LastValue;
					}
					else
					{
						var msgTitle = CommonInformationHelper.IsNewModule ? "dialog.newModuleFailed" : "dialog.modifyPropertiesFailed";

						IDictionary<string, object> messageParameter = new Dictionary<string, object>();
						var ptNo = GetPointNumber(item.Key);
						messageParameter.Add("0", ptNo);

						await MessagesSupport
							.ShowOkMessage(Session, msgTitle, "dialog.chatterCountValue0", "warn", messageParameter, item.Value.LastValue == null ? "PVString2::helpID_197210" : "PVString2::helpID_197214")
							.ConfigureAwait(true);

						//The focus is jumped out of current chatter count input because the ok message box displayed, need to set the focus to current input
						SendForceFocus(Session, item.Key);

						result = false;
						break;
					}
				}
			}

			return result;
		}

		private static string GetPointNumber(string attributeName)
		{
			var result = attributeName.Substring(2, 2);//the point number is from index 2 and length is 2. 
			if (result.StartsWith("0", StringComparison.InvariantCultureIgnoreCase))
			{
				result = result.TrimStart(Constants.InputDiscretePointHelper.ZERO_CHARACTER_CHAR);
				if (string.IsNullOrEmpty(result))
				{
					result = Constants.InputDiscretePointHelper.ZERO_CHARACTER_STRING;
				}
			}

			return result;
		}
	}
}
