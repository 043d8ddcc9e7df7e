/*
 * Collects the module's safety and feature interfaces and an SNN generator during Init. From them
 * it decides whether safety access must be blocked and builds the safety network number text. Init
 * must run before SNNNumber, which uses m_safety and m_snnGenerator without null checks. Dispose
 * only drops the references.
 */
using System;
using Interop.ModuleServicesInterfaces;
using Interop.SNNGen;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Helper.AOPCore.Common.Common.Constants;

namespace BRARAREL.Helper.AOPCore.Common
{
    /// <summary>
    /// Provides functions to get and check safety data of the module
    /// </summary>
    public class SafetyHelper : BaseHelper
    {
		private static readonly Logger logger = Logger.GetLogger(typeof(SafetyHelper));
        #region Needed COM objects

        /// <summary>
        /// Needed COM interfaces
        /// </summary>
        private ISafety3 m_safety;
        private IModule6 m_module6;
        private ISNNGenerator m_snnGenerator;

        #endregion

 
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SafetyHelper()
        {
        }

        #endregion
 
        #region Methods

        /// <summary>
        /// Initializes the helper object
        /// </summary>
        /// <param name="session"></param>
        /// <param name="startpointId">The id of the startpoint node</param>
        public override void Init(ISession session, string startpointId)
        {
			base.Init(session, startpointId);

            // Both interfaces are cast from the same Module5 object; a failed cast yields null and
            // is reported by the checks below.
            m_safety = AOPHelper.Module5 as ISafety3;
            m_module6 = AOPHelper.Module5 as IModule6;
            // Called before the null checks, so an overriding SetSNNLib decides which generator
            // gets validated.
            SetSNNLib();

			CheckIfCOMObjectIsNull(m_safety, typeof(ISafety3));
			CheckIfCOMObjectIsNull(m_module6, typeof(IModule6));
			CheckIfCOMObjectIsNull(m_snnGenerator, typeof(ISNNGenerator));
		}

        
        /// <summary>
        /// Method to check whether the Safety feature should be accessed or not.
        /// </summary>
        /// <returns>Boolean indication safety accessibility status</returns>
        public virtual bool IsSafetySecured()
        {
            var checkSafety = false;         

            // M3/M5 are accessible only if the M3/M5 module is not licensed. And also the integrity
            // of the module is confirmed OK. The canAccess is to provide the integrity check.
            if (m_module6 == null || m_module6.IsFeatureEnabled((int)FeatureType.Safety))
            {
                if (m_safety == null || !m_safety.CanAccess)
                {
                    checkSafety = true;
                }
            }

            return checkSafety;
        }

        /// <summary>
        /// Get the SNN Number of the isolator/m5
        /// </summary>
        /// <returns>The SNN Number (if RAIDER the string contains 2 strings,
        /// seperated by a empty line, first one is the  generated number and the
        /// second one is the number read from hardware</returns>
        public string SNNNumber()
        {
            string numberWindows;
            string numberHW;
			// NetworkNumber's text is parsed as hexadecimal into a UInt64; for example "1A"
			// becomes 26. Text that is not hex throws FormatException, which is not caught here.
			m_snnGenerator.GetSNNString(Convert.ToUInt64(
				m_safety.NetworkNumber.ToString(), 16), out numberWindows, out numberHW);

			string convertedTime;
			// The hardware text is replaced only when HostId is exactly "RAIDER" (ordinal,
			// case-sensitive) and the time conversion succeeds; otherwise it is kept unchanged.
			numberHW = String.Equals("RAIDER", Session.HostId, StringComparison.Ordinal)
							&& Common.Constants.SafetyHelper.ConvertLocalTimeToUTCTime(numberHW,out convertedTime)?convertedTime:numberHW;
			
			// The two parts are joined by a single "\n" in every case.
			return numberWindows + "\n" + numberHW;
        }

        /// <summary>
        /// Set up the Safety Network Number (have the ability to inherit this method and change this to a 2.0 generator in the future)
        /// </summary>
        protected virtual void SetSNNLib()
        {
            // The generator is cast to ISNNGenerator2 and stored as ISNNGenerator; if that cast
            // fails, the field stays null and Init's check reports it.
            m_snnGenerator = new SNNGeneratorClass() as ISNNGenerator2;
        }
        #endregion

        #region Disposing

        private bool DisposedValue { get; set; }

        /// <summary>
        /// Clears all COM interfaces and objects of this helper class 
        /// when caller called the Dispose() or Dispose(Boolean) method
        /// </summary>
        /// <param name="disposing">Needed for implementing 
        /// the dispose pattern</param>
        protected override void Dispose(bool disposing)
        {
            logger.Info("Dispose method is called.");

            if (!DisposedValue)
            {
                // The references are only set to null and not released through COM.
                m_safety = null;
                m_module6 = null;
                m_snnGenerator = null;
                DisposedValue = true;
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
