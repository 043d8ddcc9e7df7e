using System;

using BRARAREL.Common.Logging;
using BRARAREL.Helper.AOPCore.Common;

using PSCDeviceInfo = Interop.PSCIPObjectExtensions.IDeviceInfo2;

namespace BRARAREL.Helper.AOPCore.Points
{
	/// <summary>
	/// To control output discrete point
	/// </summary>
	public class OutputDiscretePointHelper : BaseHelper
	{
		private static readonly Logger logger = Logger.GetLogger(typeof(OutputDiscretePointHelper));
		private PSCDeviceInfo m_deviceInfo;

		public override void Init(BRARAREL.Common.Interfaces.ISession session, string startpointId)
		{
			base.Init(session, startpointId);

			//If the module is offline, caselink is configured wrong or the module is not exist, its value is null.
			m_deviceInfo = AOPHelper.Module5 as PSCDeviceInfo;

			if (m_deviceInfo == null)
			{
				logger.Error("DeviceInfo is null!");
			}
		}

		#region  IDP Diagnostics

		/// <summary>
		/// Determines whether IDP Diagnostics button is enabled or not.
		/// </summary>
		/// <returns>Whether the ID P Diagnostics button is enabled.</returns>
		public virtual bool IsDiagnosticsEnabled()
		{
			try
			{
				bool retVal = false;

				//For RED system, IDP diagnostics isn't supported to activate when it is not active
				if (!CommonInformationHelper.IsRedundancyStateSecondary()
					//Module offline
					&& CommonInformationHelper.IsControllerOnline
					//IsTypeMatch(for new module) or IsModuleIdentityMatch 
					&& AOPHelper.Module5 != null && !AOPHelper.Module5.NewModule)
				{
					retVal = m_deviceInfo?.IsModuleIdentityMatch ?? false;
				}

				return retVal;
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message, ex);
				throw;
			}
		}

		#endregion

		#region IDisposable
		/// <summary>
		/// Gets or sets a value indicating whether this instance has already disposed
		/// </summary>
		private bool DisposedValue { get; set; }

		/// <summary>
		/// Clean the resources
		/// </summary>
		/// <param name="disposing">A value indicating whether dispose managed resources or not.</param>
		protected override void Dispose(bool disposing)
		{
			logger.Info("Dispose method is called.");
			if (!DisposedValue)
			{
				m_deviceInfo = null;

				DisposedValue = true;
			}

			base.Dispose(disposing);
		}
		#endregion
	}
}
