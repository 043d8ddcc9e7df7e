/*
 * Fetches name and firmware for a motor-control drive at a network path; the comm type fixed at
 * construction selects the behaviour. GetDeviceInfo first asks IsValidUDCDrive whether the path
 * qualifies. If it does, GetUDCDriveInfo fills the name and firmware, and catalog info and
 * hardware revision are set to "<ignore>". A path that does not qualify, or an exception from
 * either helper, yields false.
 */
using System;

namespace BRARAREL.LinxBrowser.Misc
{
    public class RAMotorControlDevice
    {
        private String networkPath;
        private bool displayErrMsg;
        private CommTypes commType;

        /// <summary>
        /// Without a comm type, the device defaults to the Classic one.
        /// </summary>
        public RAMotorControlDevice(String networkPath, bool displayErrMsg)
        {
            this.networkPath = networkPath;
            this.displayErrMsg = displayErrMsg;
            commType = CommTypes.RSLinxClassic;
        }

        public RAMotorControlDevice(String networkPath, bool displayErrMsg, CommTypes commType)
        {
            this.networkPath = networkPath;
            this.displayErrMsg = displayErrMsg;
            this.commType = commType;
        }

        public bool GetDeviceInfo(ref String deviceName, ref String firmwareRevision, 
            ref String catalogInfo, ref String hardwareType, ref String hardwareRevision, ref String manufacturer)
        {
            bool bReturn = true;
            try
            {
                //据network的路径来判断是否有UDC alias
                if (IsValidUDCDrive(networkPath))
                {
                    GetUDCDriveInfo(networkPath, out deviceName, out firmwareRevision);
                    catalogInfo = "<ignore>";
                    hardwareRevision = "<ignore>";
                    bReturn = true;
                }
                else
                {
                    bReturn = false;
                }

            }
            catch (System.Exception)
            {
                bReturn = false;
            }

            return bReturn;
        }
        /// <summary>
        /// classic&amp;enterprise不能共用
        /// </summary>
        private bool IsValidUDCDrive(String path)
        {
            bool bReturn = false;

            try
            {
                switch(commType)
                {
                    default:
                        break;
                }
                
            }
            catch (System.Exception e)
            {
                // Exceptions are rethrown to GetDeviceInfo, which turns them into a false result.
                throw;
            }
            return bReturn;
        }

        private void GetUDCDriveInfo(String path, out String deviceName, out String firmwareRevision)
        {
            // Both outputs are set to empty strings before the comm type is examined, replacing
            // whatever the caller passed in.
            deviceName = String.Empty;
            firmwareRevision = String.Empty;

            try
            {
                switch(commType)
                {
                    default:
                        break;
                }
      
            }
            catch (System.Exception e)
            {
                throw;
            }
        }
    }
}
