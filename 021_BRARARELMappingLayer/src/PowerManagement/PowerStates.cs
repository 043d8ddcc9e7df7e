/*
 * Logs a warning for each system sleep, resume or power status event it is passed, and raises a
 * shared static flag. OnPowerModeChanged matches the PowerModeChangedEventHandler signature, so it
 * can be attached to SystemEvents.PowerModeChanged. Within this class the flag is only ever set to
 * true.
 */
using BRARAREL.Common.Logging;
using Microsoft.Win32;

namespace BRARAREL.MappingLayer.PowerManagement
{
    class PowerStates
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(PowerStates));
        public static bool modeChanged = false;

        /// <summary>
        /// OnPowerModeChanged: Check Power Mode change and set the Log Message
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">PowerModeChangedEventArgs</param>
        internal static void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // This is set before the switch, so a mode that no case matches still counts as a
            // change.
            modeChanged = true;
            switch (e.Mode)
            {
                case PowerModes.Suspend:
                    logger.Warn($"System is entering sleep mode ({e.Mode}).");                    
                    break;

                case PowerModes.Resume:
                    logger.Warn($"System is resuming from sleep/hibernate mode ({e.Mode}).");                    
                    break;

                case PowerModes.StatusChange:                    
                    logger.Warn($"System power mode changed ({e.Mode}).");
                    break;

                // Any other PowerModes value is recorded in the flag but not logged.
                default:
                    break;
            }            
        }//OnPowerModeChanged
    }//PowerStates
}
