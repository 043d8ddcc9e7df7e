using System;
using System.Runtime.InteropServices;

namespace MotionDatabaseInterface
{
    #region Interface IMotionSystem

#if OLD_IMOTIONSYSTEM_PAIR // an older form of the IMotionSystem/IMotionSystem2 pair that MotionDatabaseInterface.Interfaces.cs holds in full
    [ComVisible(true)]
    [Guid("de3b4e3c-b504-433d-b889-e362b2d5282e")]
    public interface IMotionSystem
    {
        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID.
        /// </summary>
        void CreateSercosDrive(string theDriveCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits.
        /// </summary>
        void CreateCipDrive(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty, 
                                                    bool isLowVoltage, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create an amplifier object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosAmplifier(string theAmplifierCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppAmplifier);

        /// <summary>
        /// Create an amplifier object (CIP Motion interface) given interface to drive.
        /// </summary>
        void CreateCipAmplifier(IDrive pDrive, [MarshalAs(UnmanagedType.Interface)] out object ppAmplifier);

        /// <summary>
        /// Create a bus regulator object.
        /// </summary>
        void CreateBusRegulator(string theBusRegulatorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppBusRegulator);

        /// <summary>
        /// Create a motor object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosMotor(string theMotorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppMotor);

        /// <summary>
        /// Create a motor object (CIP Motion interface) given catalog number.
        /// </summary>
        void CreateCipMotor(string theMotorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppMotor);

        /// <summary>
        /// Create a feedback (type) object (SERCOS interface) given catalog number (name).
        /// </summary>
        void CreateFeedbackTypeByName(string theFeedbackCatalogNumber, bool isCIP, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given value (SERCOS interface) of the feedback type.
        /// </summary>
        void CreateFeedbackTypeByValue(ushort theFeedbackType, bool isCIP, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given motor catalog number (SERCOS interface).
        /// </summary>
        void CreateFeedbackTypeByMotor(string theMotorCatalogNumber, bool isCIP, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

        /// <summary>
        /// Create a motor family object.
        /// </summary>
        void CreateMotorFamily(string theMotorFamilyName, [MarshalAs(UnmanagedType.Interface)] out object ppMotorFamily);

        /// <summary>
        /// Create a load object.
        /// </summary>
        void CreateLoad(string theMotorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppLoad);

        /// <summary>
        /// Create a feedback type converter object.
        /// </summary>
        void CreateFeedbackTypeConverter(bool useCipMappings, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackTypeConverter);
    }

    [ComVisible(true)]
    [Guid("82da9033-45d8-44eb-9b3d-9a0c0b4c1994")]
    public interface IMotionSystem2
    {
        /// <summary>
        /// Determine if motor catalog number (order code) is linear motor.
        /// </summary>
        void IsMotorTypeLinear(string theMotorCatalogNumber, out bool isLinear);

        /// <summary>
        /// Get all motors in database. This routine will return all motor CATALOG NUMBERS as an array 
        /// of allocated strings (BSTR's). The caller will need to call free these strings by calling 
        /// SysFreeString (each BSTR) followed by CoTaskMemFree (returned array) when done.
        /// </summary>
        void GetAllMotors([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]  out string[] pMotorCatalogNumberList);

        /// <summary>
        /// Get all feedback types in database (need IsCIP to know which database to use).
        /// This routine will return all feedback CATALOG NUMBERS as an array of allocated 
        /// strings (BSTR's). The caller will need to call free these strings by calling 
        /// SysFreeString (each BSTR) followed by CoTaskMemFree (returned array) when done.
        /// </summary>
        void GetAllFeedbackTypes(bool IsCIP, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pFeedbackCatalogNumberList);

        /// <summary>
        /// Get all motor/encoder families in database. This routine will return 
        /// all motor/encoder family names as an array of allocated strings (BSTR's). 
        /// The caller will need to call free these strings by calling SysFreeString (each BSTR) followed 
        /// by CoTaskMemFree (returned array) when done.
        /// </summary>
        void GetAllMotorFamilies([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]  out string[] pMotorFamilyList);

        /// <summary>
        /// Get all motor voltages in database. This routine will return all motor voltages 
        /// as an array of floats. The caller will need to call free the returned array by calling CoTaskMemFree when done.
        /// </summary>
        void GetAllMotorVoltages([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)]  out float[] pMotorVoltageList);

        /// <summary>
        /// Get all motors that are compatible with the given voltage, feedback type and motor type.
        /// Note that the input feedback types and motor types are in the SERCOS interface form (use the
        /// conversion routine(s) if only CIP values are known).
        /// </summary>
        void GetCompatibleMotors(string theMotorFamilyName, float theMotorVoltage, ushort[] pSupportedFeedbackTypes, 
                                 ushort[] pSupportedMotorTypes,
                                 [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pMotorCatalogNumberList);

        /// <summary>
        /// Get revision information about the database.
        /// </summary>
        void GetDatabaseRevision(out byte major, out byte minor);

    }
#endif
    #endregion

    #region Interface IMotionSystem3

    [ComVisible(true)]
    [Guid("6DE74257-AB23-4525-8DA7-750EDD488909")]
    public interface IMotionSystem3 : IMotionSystem2, IMotionSystem
    {

        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID with the
        /// requested revision.
        /// </summary>
        void CreateSercosDriveByVersion(string theDriveCatalogNumber, byte MajorRev, byte MinorRev, out IDrive ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits with the
        /// requested revision.
        /// </summary>
        void CreateCipDriveByVersion(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty,
            bool isLowVoltage, byte MajorRev, byte MinorRev, out IDrive ppDrive);

        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID.
        /// </summary>
        void CreateSercosDrive(string theDriveCatalogNumber, out IDrive ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits.
        /// </summary>
        void CreateCipDrive(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty,
                                                    bool isLowVoltage, out IDrive ppDrive);

        /// <summary>
        /// Create an amplifier object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosAmplifier(string theAmplifierCatalogNumber, out IAmplifier ppAmplifier);

        /// <summary>
        /// Create an amplifier object (CIP Motion interface) given interface to drive.
        /// </summary>
        void CreateCipAmplifier(IDrive pDrive, out IAmplifier ppAmplifier);

        /// <summary>
        /// Create a bus regulator object.
        /// </summary>
        void CreateBusRegulator(string theBusRegulatorCatalogNumber, out IBusRegulator ppBusRegulator);

        /// <summary>
        /// Create a motor object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosMotor(string theMotorCatalogNumber, out IMotor ppMotor);

        /// <summary>
        /// Create a motor object (CIP Motion interface) given catalog number.
        /// </summary>
        void CreateCipMotor(string theMotorCatalogNumber, out IMotor ppMotor);

        /// <summary>
        /// Create a feedback (type) object (SERCOS interface) given catalog number (name).
        /// </summary>
        void CreateFeedbackTypeByName(string theFeedbackCatalogNumber, bool isCIP, out IFeedbackType ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given value (SERCOS interface) of the feedback type.
        /// </summary>
        void CreateFeedbackTypeByValue(ushort theFeedbackType, bool isCIP, out IFeedbackType ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given motor catalog number (SERCOS interface).
        /// </summary>
        void CreateFeedbackTypeByMotor(string theMotorCatalogNumber, bool isCIP, out IFeedbackType ppFeedbackType);

        /// <summary>
        /// Create the estimated interpolation factor given feedback catalog number (SERCOS interface).
        /// </summary>
        void CreateInterpFactorByFeedbackName(string theFeedbackCatalogNumber, IDrive pDrive, out uint pInterpFactor);

        /// <summary>
        /// Create the estimated interpolation factor given feedback type value (SERCOS interface).
        /// </summary>
        void CreateInterpFactorByFeedbackValue(ushort theFeedbackType, IDrive pDrive, out uint pInterpFactor);

        /// <summary>
        /// Create a motor family object.
        /// </summary>
        void CreateMotorFamily(string theMotorFamilyName, out IMotorFamily ppMotorFamily);

        /// <summary>
        /// Create a load object.
        /// </summary>
        void CreateLoad(string theMotorCatalogNumber, out ILoad ppLoad);

        /// <summary>
        /// Create a feedback type converter object.
        /// </summary>
        void CreateFeedbackTypeConverter(bool useCipMappings, out IFeedbackTypeConverter ppFeedbackTypeConverter);


        /// <summary>
        /// Determine if motor catalog number (order code) is linear motor.
        /// </summary>
        void IsMotorTypeLinear(string theMotorCatalogNumber, out bool isLinear);

        /// <summary>
        /// Get all motors in database. This routine will return all motor CATALOG NUMBERS as an array 
        /// of allocated strings (BSTR's). The caller will need to call free these strings by calling 
        /// SysFreeString (each BSTR) followed by CoTaskMemFree (returned array) when done.
        /// </summary>
        void GetAllMotors([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]  out string[] pMotorCatalogNumberList);

        /// <summary>
        /// Get all feedback types in database (need IsCIP to know which database to use).
        /// This routine will return all feedback CATALOG NUMBERS as an array of allocated 
        /// strings (BSTR's). The caller will need to call free these strings by calling 
        /// SysFreeString (each BSTR) followed by CoTaskMemFree (returned array) when done.
        /// </summary>
        void GetAllFeedbackTypes(bool IsCIP, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pFeedbackCatalogNumberList);

        /// <summary>
        /// Get all motor/encoder families in database. This routine will return 
        /// all motor/encoder family names as an array of allocated strings (BSTR's). 
        /// The caller will need to call free these strings by calling SysFreeString (each BSTR) followed 
        /// by CoTaskMemFree (returned array) when done.
        /// </summary>
        void GetAllMotorFamilies([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]  out string[] pMotorFamilyList);

        /// <summary>
        /// Get all motor voltages in database. This routine will return all motor voltages 
        /// as an array of floats. The caller will need to call free the returned array by calling CoTaskMemFree when done.
        /// </summary>
        void GetAllMotorVoltages([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)]  out float[] pMotorVoltageList);

        /// <summary>
        /// Get all motors that are compatible with the given voltage, feedback type and motor type.
        /// Note that the input feedback types and motor types are in the SERCOS interface form (use the
        /// conversion routine(s) if only CIP values are known).
        /// </summary>
        void GetCompatibleMotors(string theMotorFamilyName, float theMotorVoltage, ushort[] pSupportedFeedbackTypes,
                                 ushort[] pSupportedMotorTypes,
                                 [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pMotorCatalogNumberList);

        /// <summary>
        /// Get revision information about the database.
        /// </summary>
        void GetDatabaseRevision(out byte major, out byte minor);

        /// <summary>
        /// Convert feedback type from SERCOS to CIP interface.
        /// </summary>
        void ConvertFeedbackTypeFromSERCOSToCIP(ushort sercosFeedbackType, out uint pCIPFeedbackType);

        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID with the
        /// requested revision.
        /// </summary>
        void CreateSercosDriveByVersionEx(string theDriveCatalogNumber, byte MajorRev, byte MinorRev, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits with the
        /// requested revision.
        /// </summary>
        void CreateCipDriveByVersionEx(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty,
            bool isLowVoltage, byte MajorRev, byte MinorRev, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID.
        /// </summary>
        void CreateSercosDriveEx(string theDriveCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits.
        /// </summary>
        void CreateCipDriveEx(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty,
                                                    bool isLowVoltage, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create an amplifier object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosAmplifierEx(string theAmplifierCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppAmplifier);

        /// <summary>
        /// Create an amplifier object (CIP Motion interface) given interface to drive.
        /// </summary>
        void CreateCipAmplifierEx(IDrive pDrive, [MarshalAs(UnmanagedType.Interface)] out object ppAmplifier);

        /// <summary>
        /// Create a bus regulator object.
        /// </summary>
        void CreateBusRegulatorEx(string theBusRegulatorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppBusRegulator);

        /// <summary>
        /// Create a motor object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosMotorEx(string theMotorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppMotor);

        /// <summary>
        /// Create a motor object (CIP Motion interface) given catalog number.
        /// </summary>
        void CreateCipMotorEx(string theMotorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppMotor);

        /// <summary>
        /// Create a feedback (type) object (SERCOS interface) given catalog number (name).
        /// </summary>
        void CreateFeedbackTypeByNameEx(string theFeedbackCatalogNumber, bool isCIP, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given value (SERCOS interface) of the feedback type.
        /// </summary>
        void CreateFeedbackTypeByValueEx(ushort theFeedbackType, bool isCIP, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given motor catalog number (SERCOS interface).
        /// </summary>
        void CreateFeedbackTypeByMotorEx(string theMotorCatalogNumber, bool isCIP, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

        /// <summary>
        /// Create a motor family object.
        /// </summary>
        void CreateMotorFamilyEx(string theMotorFamilyName, [MarshalAs(UnmanagedType.Interface)] out object ppMotorFamily);

        /// <summary>
        /// Create a load object.
        /// </summary>
        void CreateLoadEx(string theMotorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppLoad);

        /// <summary>
        /// Create a feedback type converter object.
        /// </summary>
        void CreateFeedbackTypeConverterEx(bool useCipMappings, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackTypeConverter);

    }

    #endregion

	#region Interface IMotionSystem4

    [ComVisible(true)]
    [Guid("4592EB11-B05B-41C9-9C0C-4EC9BF06850A")]
    public interface IMotionSystem4 : IMotionSystem3, IMotionSystem2, IMotionSystem
    {
        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID with the
        /// requested revision.
        /// </summary>
        void CreateSercosDriveByVersion(string theDriveCatalogNumber, byte MajorRev, byte MinorRev, out IDrive ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits with the
        /// requested revision.
        /// </summary>
        void CreateCipDriveByVersion(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty,
            bool isLowVoltage, byte MajorRev, byte MinorRev, out IDrive ppDrive);

        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID.
        /// </summary>
        void CreateSercosDrive(string theDriveCatalogNumber, out IDrive ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits.
        /// </summary>
        void CreateCipDrive(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty,
                                                    bool isLowVoltage, out IDrive ppDrive);

        /// <summary>
        /// Create an amplifier object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosAmplifier(string theAmplifierCatalogNumber, out IAmplifier ppAmplifier);

        /// <summary>
        /// Create an amplifier object (CIP Motion interface) given interface to drive.
        /// </summary>
        void CreateCipAmplifier(IDrive pDrive, out IAmplifier ppAmplifier);

        /// <summary>
        /// Create a bus regulator object.
        /// </summary>
        void CreateBusRegulator(string theBusRegulatorCatalogNumber, out IBusRegulator ppBusRegulator);

        /// <summary>
        /// Create a motor object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosMotor(string theMotorCatalogNumber, out IMotor ppMotor);

        /// <summary>
        /// Create a motor object (CIP Motion interface) given catalog number.
        /// </summary>
        void CreateCipMotor(string theMotorCatalogNumber, out IMotor ppMotor);

        /// <summary>
        /// Create a feedback (type) object (SERCOS interface) given catalog number (name).
        /// </summary>
        void CreateFeedbackTypeByName(string theFeedbackCatalogNumber, bool isCIP, out IFeedbackType ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given value (SERCOS interface) of the feedback type.
        /// </summary>
        void CreateFeedbackTypeByValue(ushort theFeedbackType, bool isCIP, out IFeedbackType ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given motor catalog number (SERCOS interface).
        /// </summary>
        void CreateFeedbackTypeByMotor(string theMotorCatalogNumber, bool isCIP, out IFeedbackType ppFeedbackType);

        /// <summary>
        /// Create the estimated interpolation factor given feedback catalog number (SERCOS interface).
        /// </summary>
        void CreateInterpFactorByFeedbackName(string theFeedbackCatalogNumber, IDrive pDrive, out uint pInterpFactor);

        /// <summary>
        /// Create the estimated interpolation factor given feedback type value (SERCOS interface).
        /// </summary>
        void CreateInterpFactorByFeedbackValue(ushort theFeedbackType, IDrive pDrive, out uint pInterpFactor);

        /// <summary>
        /// Create a motor family object.
        /// </summary>
        void CreateMotorFamily(string theMotorFamilyName, out IMotorFamily ppMotorFamily);

        /// <summary>
        /// Create a load object.
        /// </summary>
        void CreateLoad(string theMotorCatalogNumber, out ILoad ppLoad);

        /// <summary>
        /// Create a feedback type converter object.
        /// </summary>
        void CreateFeedbackTypeConverter(bool useCipMappings, out IFeedbackTypeConverter ppFeedbackTypeConverter);


        /// <summary>
        /// Determine if motor catalog number (order code) is linear motor.
        /// </summary>
        void IsMotorTypeLinear(string theMotorCatalogNumber, out bool isLinear);

        /// <summary>
        /// Get all motors in database. This routine will return all motor CATALOG NUMBERS as an array 
        /// of allocated strings (BSTR's). The caller will need to call free these strings by calling 
        /// SysFreeString (each BSTR) followed by CoTaskMemFree (returned array) when done.
        /// </summary>
        void GetAllMotors([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]  out string[] pMotorCatalogNumberList);

        /// <summary>
        /// Get all feedback types in database (need IsCIP to know which database to use).
        /// This routine will return all feedback CATALOG NUMBERS as an array of allocated 
        /// strings (BSTR's). The caller will need to call free these strings by calling 
        /// SysFreeString (each BSTR) followed by CoTaskMemFree (returned array) when done.
        /// </summary>
        void GetAllFeedbackTypes(bool IsCIP, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pFeedbackCatalogNumberList);

        /// <summary>
        /// Get all motor/encoder families in database. This routine will return 
        /// all motor/encoder family names as an array of allocated strings (BSTR's). 
        /// The caller will need to call free these strings by calling SysFreeString (each BSTR) followed 
        /// by CoTaskMemFree (returned array) when done.
        /// </summary>
        void GetAllMotorFamilies([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]  out string[] pMotorFamilyList);

        /// <summary>
        /// Get all motor voltages in database. This routine will return all motor voltages 
        /// as an array of floats. The caller will need to call free the returned array by calling CoTaskMemFree when done.
        /// </summary>
        void GetAllMotorVoltages([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)]  out float[] pMotorVoltageList);

        /// <summary>
        /// Get all motors that are compatible with the given voltage, feedback type and motor type.
        /// Note that the input feedback types and motor types are in the SERCOS interface form (use the
        /// conversion routine(s) if only CIP values are known).
        /// </summary>
        void GetCompatibleMotors(string theMotorFamilyName, float theMotorVoltage, ushort[] pSupportedFeedbackTypes,
                                 ushort[] pSupportedMotorTypes,
                                 [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pMotorCatalogNumberList);

        /// <summary>
        /// Get revision information about the database.
        /// </summary>
        void GetDatabaseRevision(out byte major, out byte minor);

        /// <summary>
        /// Convert feedback type from SERCOS to CIP interface.
        /// </summary>
        void ConvertFeedbackTypeFromSERCOSToCIP(ushort sercosFeedbackType, out uint pCIPFeedbackType);

        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID with the
        /// requested revision.
        /// </summary>
        void CreateSercosDriveByVersionEx(string theDriveCatalogNumber, byte MajorRev, byte MinorRev, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits with the
        /// requested revision.
        /// </summary>
        void CreateCipDriveByVersionEx(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty,
            bool isLowVoltage, byte MajorRev, byte MinorRev, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID.
        /// </summary>
        void CreateSercosDriveEx(string theDriveCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits.
        /// </summary>
        void CreateCipDriveEx(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty,
                                                    bool isLowVoltage, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create an amplifier object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosAmplifierEx(string theAmplifierCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppAmplifier);

        /// <summary>
        /// Create an amplifier object (CIP Motion interface) given interface to drive.
        /// </summary>
        void CreateCipAmplifierEx(IDrive pDrive, [MarshalAs(UnmanagedType.Interface)] out object ppAmplifier);

        /// <summary>
        /// Create a bus regulator object.
        /// </summary>
        void CreateBusRegulatorEx(string theBusRegulatorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppBusRegulator);

        /// <summary>
        /// Create a motor object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosMotorEx(string theMotorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppMotor);

        /// <summary>
        /// Create a motor object (CIP Motion interface) given catalog number.
        /// </summary>
        void CreateCipMotorEx(string theMotorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppMotor);

        /// <summary>
        /// Create a feedback (type) object (SERCOS interface) given catalog number (name).
        /// </summary>
        void CreateFeedbackTypeByNameEx(string theFeedbackCatalogNumber, bool isCIP, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given value (SERCOS interface) of the feedback type.
        /// </summary>
        void CreateFeedbackTypeByValueEx(ushort theFeedbackType, bool isCIP, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given motor catalog number (SERCOS interface).
        /// </summary>
        void CreateFeedbackTypeByMotorEx(string theMotorCatalogNumber, bool isCIP, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

        /// <summary>
        /// Create a motor family object.
        /// </summary>
        void CreateMotorFamilyEx(string theMotorFamilyName, [MarshalAs(UnmanagedType.Interface)] out object ppMotorFamily);

        /// <summary>
        /// Create a load object.
        /// </summary>
        void CreateLoadEx(string theMotorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppLoad);

        /// <summary>
        /// Create a feedback type converter object.
        /// </summary>
        void CreateFeedbackTypeConverterEx(bool useCipMappings, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackTypeConverter);

        /// <summary>
        /// Determine if motor database has been modified in any way during lifetime of this object.
        /// This routine will check to see if the INI file(s) have been saved, either by the user
        /// or internally, during the lifetime of this object.
        /// </summary>
        void HasDatabaseBeenModified(out bool isModified);

        /// <summary>
        /// Determine if the SERCOS feedback type's resolution is fixed for the current database. 
        /// If fixed, then there can be only one unique selection for resolution bits in this database for this feedback type. 
        /// This routine will typically be called prior to configuring/fixing the resolution bits for a feedback 
        /// type and once fixed its "UpdateResolutionEx" can be called to set the resolution.
        /// </summary>
        void IsSERCOSFeedbackTypeResolutionFixed(string theSercosFeedbackType, out bool isFixed);
    }
	
    #endregion

    #region Interface IMotionSystem5

    [ComVisible(true)]
    [Guid("570DD640-F7D0-451D-B4BA-59DF3B77F3D6")]
    public interface IMotionSystem5 : IMotionSystem4, IMotionSystem3, IMotionSystem2, IMotionSystem
    {
        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID with the
        /// requested revision.
        /// </summary>
        void CreateSercosDriveByVersion(string theDriveCatalogNumber, byte MajorRev, byte MinorRev, out IDrive ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits with the
        /// requested revision.
        /// </summary>
        void CreateCipDriveByVersion(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty,
            bool isLowVoltage, byte MajorRev, byte MinorRev, out IDrive ppDrive);

        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID.
        /// </summary>
        void CreateSercosDrive(string theDriveCatalogNumber, out IDrive ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits.
        /// </summary>
        void CreateCipDrive(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty,
                                                    bool isLowVoltage, out IDrive ppDrive);

        /// <summary>
        /// Create an amplifier object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosAmplifier(string theAmplifierCatalogNumber, out IAmplifier ppAmplifier);

        /// <summary>
        /// Create an amplifier object (CIP Motion interface) given interface to drive.
        /// </summary>
        void CreateCipAmplifier(IDrive pDrive, out IAmplifier ppAmplifier);

        /// <summary>
        /// Create a bus regulator object.
        /// </summary>
        void CreateBusRegulator(string theBusRegulatorCatalogNumber, out IBusRegulator ppBusRegulator);

        /// <summary>
        /// Create a motor object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosMotor(string theMotorCatalogNumber, out IMotor ppMotor);

        /// <summary>
        /// Create a motor object (CIP Motion interface) given catalog number.
        /// </summary>
        void CreateCipMotor(string theMotorCatalogNumber, out IMotor ppMotor);

        /// <summary>
        /// Create a feedback (type) object (SERCOS interface) given catalog number (name).
        /// </summary>
        void CreateFeedbackTypeByName(string theFeedbackCatalogNumber, bool isCIP, out IFeedbackType ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given value (SERCOS interface) of the feedback type.
        /// </summary>
        void CreateFeedbackTypeByValue(ushort theFeedbackType, bool isCIP, out IFeedbackType ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given motor catalog number (SERCOS interface).
        /// </summary>
        void CreateFeedbackTypeByMotor(string theMotorCatalogNumber, bool isCIP, out IFeedbackType ppFeedbackType);

        /// <summary>
        /// Create the estimated interpolation factor given feedback catalog number (SERCOS interface).
        /// </summary>
        void CreateInterpFactorByFeedbackName(string theFeedbackCatalogNumber, IDrive pDrive, out uint pInterpFactor);

        /// <summary>
        /// Create the estimated interpolation factor given feedback type value (SERCOS interface).
        /// </summary>
        void CreateInterpFactorByFeedbackValue(ushort theFeedbackType, IDrive pDrive, out uint pInterpFactor);

        /// <summary>
        /// Create a motor family object.
        /// </summary>
        void CreateMotorFamily(string theMotorFamilyName, out IMotorFamily ppMotorFamily);

        /// <summary>
        /// Create a load object.
        /// </summary>
        void CreateLoad(string theMotorCatalogNumber, out ILoad ppLoad);

        /// <summary>
        /// Create a feedback type converter object.
        /// </summary>
        void CreateFeedbackTypeConverter(bool useCipMappings, out IFeedbackTypeConverter ppFeedbackTypeConverter);


        /// <summary>
        /// Determine if motor catalog number (order code) is linear motor.
        /// </summary>
        void IsMotorTypeLinear(string theMotorCatalogNumber, out bool isLinear);

        /// <summary>
        /// Get all motors in database. This routine will return all motor CATALOG NUMBERS as an array 
        /// of allocated strings (BSTR's). The caller will need to call free these strings by calling 
        /// SysFreeString (each BSTR) followed by CoTaskMemFree (returned array) when done.
        /// </summary>
        void GetAllMotors([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]  out string[] pMotorCatalogNumberList);

        /// <summary>
        /// Get all feedback types in database (need IsCIP to know which database to use).
        /// This routine will return all feedback CATALOG NUMBERS as an array of allocated 
        /// strings (BSTR's). The caller will need to call free these strings by calling 
        /// SysFreeString (each BSTR) followed by CoTaskMemFree (returned array) when done.
        /// </summary>
        void GetAllFeedbackTypes(bool IsCIP, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pFeedbackCatalogNumberList);

        /// <summary>
        /// Get all motor/encoder families in database. This routine will return 
        /// all motor/encoder family names as an array of allocated strings (BSTR's). 
        /// The caller will need to call free these strings by calling SysFreeString (each BSTR) followed 
        /// by CoTaskMemFree (returned array) when done.
        /// </summary>
        void GetAllMotorFamilies([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]  out string[] pMotorFamilyList);

        /// <summary>
        /// Get all motor voltages in database. This routine will return all motor voltages 
        /// as an array of floats. The caller will need to call free the returned array by calling CoTaskMemFree when done.
        /// </summary>
        void GetAllMotorVoltages([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)]  out float[] pMotorVoltageList);

        /// <summary>
        /// Get all motors that are compatible with the given voltage, feedback type and motor type.
        /// Note that the input feedback types and motor types are in the SERCOS interface form (use the
        /// conversion routine(s) if only CIP values are known).
        /// </summary>
        void GetCompatibleMotors(string theMotorFamilyName, float theMotorVoltage, ushort[] pSupportedFeedbackTypes,
                                 ushort[] pSupportedMotorTypes,
                                 [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pMotorCatalogNumberList);

        /// <summary>
        /// Get revision information about the database.
        /// </summary>
        void GetDatabaseRevision(out byte major, out byte minor);

        /// <summary>
        /// Convert feedback type from SERCOS to CIP interface.
        /// </summary>
        void ConvertFeedbackTypeFromSERCOSToCIP(ushort sercosFeedbackType, out uint pCIPFeedbackType);

        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID with the
        /// requested revision.
        /// </summary>
        void CreateSercosDriveByVersionEx(string theDriveCatalogNumber, byte MajorRev, byte MinorRev, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits with the
        /// requested revision.
        /// </summary>
        void CreateCipDriveByVersionEx(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty,
            bool isLowVoltage, byte MajorRev, byte MinorRev, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID.
        /// </summary>
        void CreateSercosDriveEx(string theDriveCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits.
        /// </summary>
        void CreateCipDriveEx(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty,
                                                    bool isLowVoltage, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create an amplifier object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosAmplifierEx(string theAmplifierCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppAmplifier);

        /// <summary>
        /// Create an amplifier object (CIP Motion interface) given interface to drive.
        /// </summary>
        void CreateCipAmplifierEx(IDrive pDrive, [MarshalAs(UnmanagedType.Interface)] out object ppAmplifier);

        /// <summary>
        /// Create a bus regulator object.
        /// </summary>
        void CreateBusRegulatorEx(string theBusRegulatorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppBusRegulator);

        /// <summary>
        /// Create a motor object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosMotorEx(string theMotorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppMotor);

        /// <summary>
        /// Create a motor object (CIP Motion interface) given catalog number.
        /// </summary>
        void CreateCipMotorEx(string theMotorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppMotor);

        /// <summary>
        /// Create a feedback (type) object (SERCOS interface) given catalog number (name).
        /// </summary>
        void CreateFeedbackTypeByNameEx(string theFeedbackCatalogNumber, bool isCIP, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given value (SERCOS interface) of the feedback type.
        /// </summary>
        void CreateFeedbackTypeByValueEx(ushort theFeedbackType, bool isCIP, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given motor catalog number (SERCOS interface).
        /// </summary>
        void CreateFeedbackTypeByMotorEx(string theMotorCatalogNumber, bool isCIP, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

        /// <summary>
        /// Create a motor family object.
        /// </summary>
        void CreateMotorFamilyEx(string theMotorFamilyName, [MarshalAs(UnmanagedType.Interface)] out object ppMotorFamily);

        /// <summary>
        /// Create a load object.
        /// </summary>
        void CreateLoadEx(string theMotorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppLoad);

        /// <summary>
        /// Create a feedback type converter object.
        /// </summary>
        void CreateFeedbackTypeConverterEx(bool useCipMappings, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackTypeConverter);

        /// <summary>
        /// Determine if motor database has been modified in any way during lifetime of this object.
        /// This routine will check to see if the INI file(s) have been saved, either by the user
        /// or internally, during the lifetime of this object.
        /// </summary>
        void HasDatabaseBeenModified(out bool isModified);

        /// <summary>
        /// Determine if the SERCOS feedback type's resolution is fixed for the current database. 
        /// If fixed, then there can be only one unique selection for resolution bits in this database for this feedback type. 
        /// This routine will typically be called prior to configuring/fixing the resolution bits for a feedback 
        /// type and once fixed its "UpdateResolutionEx" can be called to set the resolution.
        /// </summary>
        void IsSERCOSFeedbackTypeResolutionFixed(string theSercosFeedbackType, out bool isFixed);

        /// <summary>
        /// Create a drive object by specifying the revision and extended hardware variables.
        /// The main difference from the iMotionSystem4.CreateCipDriveByVersionEx is the 
        /// extended hardware variables in this method.
        /// </summary>
        void CreateCipDriveByVersionWithExtendedAttributesEx(string theDriveCatalogNumber, uint theDriveID,
            byte theDutySelect, byte theBusVoltageSelect, bool doesSupportConverterACInputPhasing,
            byte theConverterACInputPhasing, bool doesSupportConverterACInputVoltage,
            ushort theConverterACInputVoltage, bool doesSupportPWMFrequency, ushort thePWMFrequency,
            byte MajorRev, byte MinorRev, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);
    }

    #endregion

	#region Interface IMotionSystem6

    [ComVisible(true)]
    [Guid("7E90EB35-5692-4C75-A387-98D2DF329440")]
    public interface IMotionSystem6 : IMotionSystem5, IMotionSystem4, IMotionSystem3, IMotionSystem2, IMotionSystem
    {
        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID with the
        /// requested revision.
        /// </summary>
        void CreateSercosDriveByVersion(string theDriveCatalogNumber, byte MajorRev, byte MinorRev, out IDrive ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits with the
        /// requested revision.
        /// </summary>
        void CreateCipDriveByVersion(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty,
            bool isLowVoltage, byte MajorRev, byte MinorRev, out IDrive ppDrive);

        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID.
        /// </summary>
        void CreateSercosDrive(string theDriveCatalogNumber, out IDrive ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits.
        /// </summary>
        void CreateCipDrive(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty,
                                                    bool isLowVoltage, out IDrive ppDrive);

        /// <summary>
        /// Create an amplifier object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosAmplifier(string theAmplifierCatalogNumber, out IAmplifier ppAmplifier);

        /// <summary>
        /// Create an amplifier object (CIP Motion interface) given interface to drive.
        /// </summary>
        void CreateCipAmplifier(IDrive pDrive, out IAmplifier ppAmplifier);

        /// <summary>
        /// Create a bus regulator object.
        /// </summary>
        void CreateBusRegulator(string theBusRegulatorCatalogNumber, out IBusRegulator ppBusRegulator);

        /// <summary>
        /// Create a motor object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosMotor(string theMotorCatalogNumber, out IMotor ppMotor);

        /// <summary>
        /// Create a motor object (CIP Motion interface) given catalog number.
        /// </summary>
        void CreateCipMotor(string theMotorCatalogNumber, out IMotor ppMotor);

        /// <summary>
        /// Create a feedback (type) object (SERCOS interface) given catalog number (name).
        /// </summary>
        void CreateFeedbackTypeByName(string theFeedbackCatalogNumber, bool isCIP, out IFeedbackType ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given value (SERCOS interface) of the feedback type.
        /// </summary>
        void CreateFeedbackTypeByValue(ushort theFeedbackType, bool isCIP, out IFeedbackType ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given motor catalog number (SERCOS interface).
        /// </summary>
        void CreateFeedbackTypeByMotor(string theMotorCatalogNumber, bool isCIP, out IFeedbackType ppFeedbackType);

        /// <summary>
        /// Create the estimated interpolation factor given feedback catalog number (SERCOS interface).
        /// </summary>
        void CreateInterpFactorByFeedbackName(string theFeedbackCatalogNumber, IDrive pDrive, out uint pInterpFactor);

        /// <summary>
        /// Create the estimated interpolation factor given feedback type value (SERCOS interface).
        /// </summary>
        void CreateInterpFactorByFeedbackValue(ushort theFeedbackType, IDrive pDrive, out uint pInterpFactor);

        /// <summary>
        /// Create a motor family object.
        /// </summary>
        void CreateMotorFamily(string theMotorFamilyName, out IMotorFamily ppMotorFamily);

        /// <summary>
        /// Create a load object.
        /// </summary>
        void CreateLoad(string theMotorCatalogNumber, out ILoad ppLoad);

        /// <summary>
        /// Create a feedback type converter object.
        /// </summary>
        void CreateFeedbackTypeConverter(bool useCipMappings, out IFeedbackTypeConverter ppFeedbackTypeConverter);


        /// <summary>
        /// Determine if motor catalog number (order code) is linear motor.
        /// </summary>
        void IsMotorTypeLinear(string theMotorCatalogNumber, out bool isLinear);

        /// <summary>
        /// Get all motors in database. This routine will return all motor CATALOG NUMBERS as an array 
        /// of allocated strings (BSTR's). The caller will need to call free these strings by calling 
        /// SysFreeString (each BSTR) followed by CoTaskMemFree (returned array) when done.
        /// </summary>
        void GetAllMotors([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]  out string[] pMotorCatalogNumberList);

        /// <summary>
        /// Get all feedback types in database (need IsCIP to know which database to use).
        /// This routine will return all feedback CATALOG NUMBERS as an array of allocated 
        /// strings (BSTR's). The caller will need to call free these strings by calling 
        /// SysFreeString (each BSTR) followed by CoTaskMemFree (returned array) when done.
        /// </summary>
        void GetAllFeedbackTypes(bool IsCIP, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pFeedbackCatalogNumberList);

        /// <summary>
        /// Get all motor/encoder families in database. This routine will return 
        /// all motor/encoder family names as an array of allocated strings (BSTR's). 
        /// The caller will need to call free these strings by calling SysFreeString (each BSTR) followed 
        /// by CoTaskMemFree (returned array) when done.
        /// </summary>
        void GetAllMotorFamilies([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]  out string[] pMotorFamilyList);

        /// <summary>
        /// Get all motor voltages in database. This routine will return all motor voltages 
        /// as an array of floats. The caller will need to call free the returned array by calling CoTaskMemFree when done.
        /// </summary>
        void GetAllMotorVoltages([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)]  out float[] pMotorVoltageList);

        /// <summary>
        /// Get all motors that are compatible with the given voltage, feedback type and motor type.
        /// Note that the input feedback types and motor types are in the SERCOS interface form (use the
        /// conversion routine(s) if only CIP values are known).
        /// </summary>
        void GetCompatibleMotors(string theMotorFamilyName, float theMotorVoltage, ushort[] pSupportedFeedbackTypes,
                                 ushort[] pSupportedMotorTypes,
                                 [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pMotorCatalogNumberList);

        /// <summary>
        /// Get revision information about the database.
        /// </summary>
        void GetDatabaseRevision(out byte major, out byte minor);

        /// <summary>
        /// Convert feedback type from SERCOS to CIP interface.
        /// </summary>
        void ConvertFeedbackTypeFromSERCOSToCIP(ushort sercosFeedbackType, out uint pCIPFeedbackType);

        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID with the
        /// requested revision.
        /// </summary>
        void CreateSercosDriveByVersionEx(string theDriveCatalogNumber, byte MajorRev, byte MinorRev, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits with the
        /// requested revision.
        /// </summary>
        void CreateCipDriveByVersionEx(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty,
            bool isLowVoltage, byte MajorRev, byte MinorRev, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create a drive object (SERCOS interface) given catalog number and ID.
        /// </summary>
        void CreateSercosDriveEx(string theDriveCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create a drive object (CIP Motion interface) given catalog number, ID, 
        /// hardware variables (HD and LV), and CIP output power limits.
        /// </summary>
        void CreateCipDriveEx(String theDriveCatalogNumber, uint theDriveID, bool isHeavyDuty,
                                                    bool isLowVoltage, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// Create an amplifier object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosAmplifierEx(string theAmplifierCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppAmplifier);

        /// <summary>
        /// Create an amplifier object (CIP Motion interface) given interface to drive.
        /// </summary>
        void CreateCipAmplifierEx(IDrive pDrive, [MarshalAs(UnmanagedType.Interface)] out object ppAmplifier);

        /// <summary>
        /// Create a bus regulator object.
        /// </summary>
        void CreateBusRegulatorEx(string theBusRegulatorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppBusRegulator);

        /// <summary>
        /// Create a motor object (SERCOS interface) given catalog number.
        /// </summary>
        void CreateSercosMotorEx(string theMotorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppMotor);

        /// <summary>
        /// Create a motor object (CIP Motion interface) given catalog number.
        /// </summary>
        void CreateCipMotorEx(string theMotorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppMotor);

        /// <summary>
        /// Create a feedback (type) object (SERCOS interface) given catalog number (name).
        /// </summary>
        void CreateFeedbackTypeByNameEx(string theFeedbackCatalogNumber, bool isCIP, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given value (SERCOS interface) of the feedback type.
        /// </summary>
        void CreateFeedbackTypeByValueEx(ushort theFeedbackType, bool isCIP, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

        /// <summary>
        /// Create a feedback (type) object given motor catalog number (SERCOS interface).
        /// </summary>
        void CreateFeedbackTypeByMotorEx(string theMotorCatalogNumber, bool isCIP, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

        /// <summary>
        /// Create a motor family object.
        /// </summary>
        void CreateMotorFamilyEx(string theMotorFamilyName, [MarshalAs(UnmanagedType.Interface)] out object ppMotorFamily);

        /// <summary>
        /// Create a load object.
        /// </summary>
        void CreateLoadEx(string theMotorCatalogNumber, [MarshalAs(UnmanagedType.Interface)] out object ppLoad);

        /// <summary>
        /// Create a feedback type converter object.
        /// </summary>
        void CreateFeedbackTypeConverterEx(bool useCipMappings, [MarshalAs(UnmanagedType.Interface)] out object ppFeedbackTypeConverter);

        /// <summary>
        /// Determine if motor database has been modified in any way during lifetime of this object.
        /// This routine will check to see if the INI file(s) have been saved, either by the user
        /// or internally, during the lifetime of this object.
        /// </summary>
        void HasDatabaseBeenModified(out bool isModified);

        /// <summary>
        /// Determine if the SERCOS feedback type's resolution is fixed for the current database. 
        /// If fixed, then there can be only one unique selection for resolution bits in this database for this feedback type. 
        /// This routine will typically be called prior to configuring/fixing the resolution bits for a feedback 
        /// type and once fixed its "UpdateResolutionEx" can be called to set the resolution.
        /// </summary>
        void IsSERCOSFeedbackTypeResolutionFixed(string theSercosFeedbackType, out bool isFixed);

        /// <summary>
        /// Create a drive object by specifying the revision and extended hardware variables.
        /// The main difference from the iMotionSystem4.CreateCipDriveByVersionEx is the 
        /// extended hardware variables in this method.
        /// </summary>
        void CreateCipDriveByVersionWithExtendedAttributesEx(string theDriveCatalogNumber, uint theDriveID,
            byte theDutySelect, byte theBusVoltageSelect, bool doesSupportConverterACInputPhasing,
            byte theConverterACInputPhasing, bool doesSupportConverterACInputVoltage,
            ushort theConverterACInputVoltage, bool doesSupportPWMFrequency, ushort thePWMFrequency,
            byte MajorRev, byte MinorRev, [MarshalAs(UnmanagedType.Interface)] out object ppDrive);

        /// <summary>
        /// New version of GetCompatibleMotors which supports the vector of minimum SIL 
        /// values, in addition to the existing methods, which take in a vector of Feedback types, and Motor Types.
        /// The parent-child relationship between Feedback types, and SIL values is implicit, through their
        /// position in respcetive vectors. E.g. [feedbackType_1, sil_1], [feedbackType_2, sil_2]....
        /// The compatibility check would then search through the list to see if a supported Feedback type
        /// is present, and if present, at the same index, the minimum SIL value is checked to see if it is within
        /// range of the both the motor, and feedback specifications.
        /// </summary>
        void GetCompatibleMotorsEx(string theMotorFamilyName, float theMotorVoltage, ushort[] pSupportedFeedbackTypes,
            ushort[] pMinimumSupportedFeedbackSIL, ushort[] pSupportedMotorTypes,
            [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pMotorCatalogNumberList);
    }

    #endregion
}
