/*
 * Detects the Classic and Enterprise installs from registry keys under HKEY_LOCAL_MACHINE and
 * turns that into a LauncherType choice. Classic counts as installed when its key has a string
 * BaseVersion value. Enterprise also needs the part before the first dot to parse to at least 6.
 * Registry errors or an unparsable version count as not installed. The selection helpers re-read
 * the registry on every call, up to six checks in GetComboxLType, and combine the flags with a
 * caller's preferred or fallback type.
 */
using System;
using Microsoft.Win32;
using BRARAREL.LinxBrowser.Enums;

namespace BRARAREL.LinxBrowser.Misc
{
    public static class RSLinxInstallation
    {

	/// <summary>
	/// Checks only the product matching defaultType: Classic checks Classic, and any other value,
	/// None included, checks Enterprise.
	/// </summary>
	public static bool CheckDefaultRSLinxInstall(LauncherType defaultType)
        {
	    bool installed = false;

	    if(defaultType == LauncherType.Classic)
            {
                installed = CheckRSLinxClassicInstall();
            }
            else
            {
                installed = CheckRSLinxEnterpriseInstall();
            }

	    return installed;
	}

        public static bool CheckRSLinxEnterpriseInstall()
        {
            bool installed = false;

            try
            {
                using (RegistryKey regkey = Registry.LocalMachine.OpenSubKey(RegisterPathConstant.RSLERegisterKey, false))
                {
                    if (regkey != null)
                    {
                        object obj = regkey.GetValue(RegisterPathConstant.BaseVersion);
                        // A value stored as a non-string type fails the as-cast and counts as not
                        // installed.
                        string version = obj as string;
                        if (version != null)
                        {
                            // Only the major part is compared: "6.10" gives 6 and passes, and
                            // "5.9" fails. A non-numeric part throws FormatException, which the
                            // empty catch turns into not installed.
                            if(Int32.Parse(version.Split('.')[0]) >= 6)
                            {
			        installed = true;
                            }
                        }
                    }
                }
            }
            catch 
            {

            }

            return installed;
        }

        public static bool CheckRSLinxClassicInstall()
        {
            bool installed = false;

            try
            {
                using (RegistryKey regkey = Registry.LocalMachine.OpenSubKey(RegisterPathConstant.RSLCRegisterKey, false))
                {
                    if (regkey != null)
                    {
                        object obj = regkey.GetValue(RegisterPathConstant.BaseVersion);
                        string version = obj as string;
                        if (version != null)
                        {
                            installed = true;
                        }
                    }
                }
            }
            catch
            {

            }

            return installed;
        }

        /// <summary>
        /// 获取默认的LauncherType类型，根据当前安装的RSLinx类型，计算默认的LauncherType
        /// </summary>
        /// <param name="preferredType"></param>
        /// <param name="swichable"></param>
        /// <returns></returns>
        public static LauncherType CalculateDefaultBrowserType(LauncherType preferredType= LauncherType.Classic, bool swichable=true)
        {
            // The preferred product wins if installed; otherwise the other one is used only when
            // swichable is true, and the result is None if not. Example: preferring Enterprise
            // with only Classic installed gives Classic, or None when swichable is false. Any
            // preference other than Enterprise is treated as Classic.
            LauncherType defaultType = LauncherType.None;
            bool isInstallClassic = CheckRSLinxClassicInstall();
            bool isInstallEnterpise = CheckRSLinxEnterpriseInstall();

            //首先采用手动设置的偏好类型，然后再根据安装进行切换
            if(preferredType== LauncherType.Enterprise)
            {
                if(isInstallEnterpise)
                {
                    defaultType = LauncherType.Enterprise;
                }
                else if(swichable && isInstallClassic)
                {
                    defaultType = LauncherType.Classic;
                }
            }
            else
            {
                if(isInstallClassic)
                {
                    defaultType = LauncherType.Classic;
                }
                else if(swichable && isInstallEnterpise)
                {
                    defaultType = LauncherType.Enterprise;
                }
            }

            return defaultType;
        }

        /// <summary>
        /// 获取Combox的LauncherType
        /// </summary>
        /// <param name="comboxLType"></param>
        /// <returns></returns>
        public static LauncherType GetComboxLType(LauncherType comboxLType)
        {
            // The combo box value survives only when both products are installed. With exactly one
            // installed that one is forced, and with none the result is None.
            LauncherType type = comboxLType;
            if(CheckRSLinxClassicInstall() && !CheckRSLinxEnterpriseInstall())
            {
                type = LauncherType.Classic;
            }
            else if(!CheckRSLinxClassicInstall() && CheckRSLinxEnterpriseInstall())
            {
                type = LauncherType.Enterprise;
            }
            else if(!CheckRSLinxClassicInstall() && !CheckRSLinxEnterpriseInstall())
            { 
                type = LauncherType.None;
            }
            return type;
        }

        /// <summary>
        /// 获取LauncherType，优先显示当前安装的RSLinx产品
        /// </summary>
        /// <param name="defaultLType">如果RSLinx都没有安装，需要显示的RSLinx类型</param>
        /// <returns></returns>
        public static LauncherType GetDefaultLauncherType(LauncherType defaultLType)
        {
            // Unlike GetComboxLType, defaultLType is kept both when neither product is installed
            // and when both are.
            LauncherType type = defaultLType;
            if (CheckRSLinxClassicInstall() && !CheckRSLinxEnterpriseInstall())
            {
                type = LauncherType.Classic;
            }
            else if (!CheckRSLinxClassicInstall() && CheckRSLinxEnterpriseInstall())
            {
                type = LauncherType.Enterprise;
            }

            return type;
        }

        /// <summary>
        /// 获取LauncherType，优先显示当前安装的RSLinx产品,最后显示原始网络地址的类型
        /// </summary>
        /// <param name="defaultLType"> 如果RSLinx都没有安装，需要显示的RSLinx类型</param>
        /// <param name="originalSelectedController">原始网络地址心明，主要是判断私有路径</param>
        /// <returns></returns>
        public static LauncherType GetDefaultLauncherType(LauncherType defaultLType, DataModels.RSLinxController originalSelectedController)
        {
            // With both installed, the original controller's PathType decides, falling back to
            // defaultLType for any other path type. originalSelectedController is read only in
            // that case, so a null one throws only when both are installed. With one installed
            // that product wins, and with none defaultLType is returned.
            LauncherType type = defaultLType;

            if(CheckRSLinxClassicInstall() && CheckRSLinxEnterpriseInstall())
            {
                if(originalSelectedController.PathType== LinxPathType.Classic)
                {
                    type = LauncherType.Classic;
                }
                else if (originalSelectedController.PathType == LinxPathType.Enterprise)
                {
                    type = LauncherType.Enterprise;
                }
            }
            else if (CheckRSLinxClassicInstall() && !CheckRSLinxEnterpriseInstall())
            {
                type = LauncherType.Classic;
            }
            else if(!CheckRSLinxClassicInstall() && CheckRSLinxEnterpriseInstall())
            {
                type = LauncherType.Enterprise;
            }

            return type;
        }
    }
}
