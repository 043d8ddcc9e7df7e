/*
 * Binds managed callers to a native motion database COM object: each method maps to a slot on that
 * object in declaration order. Callers pass catalog numbers, IDs and revision bytes in, and
 * receive drive, amplifier, motor, feedback and converter objects, lists or flags through out
 * parameters. None of these methods sets PreserveSig, so a failing HRESULT from the native side
 * surfaces as a COMException. Typed methods hand back a specific interface; their Ex twins hand
 * back a plain object that the caller casts, which runs a QueryInterface. Methods that take an
 * IDrive need a drive created first.
 */
namespace MotionDatabaseInterface
{
  using System;
  using System.Runtime.InteropServices;
  using System.Security.Permissions;

  /// <summary>
  /// The GUID is the interface ID used for QueryInterface, so it must match the native interface
  /// exactly. ComImport marks the interface as defined on the native side and reached through a
  /// runtime-callable wrapper.
  /// </summary>
  [ComVisible(true), Guid("F4AB042A-3FA5-4679-B040-05754BEA9C18"), ComImport]
  public interface IMotionSystem7 : IMotionSystem6
  {
    /// <summary>
    /// MajorRev and MinorRev are single bytes, so each part of the requested revision ranges from 0
    /// to 255; for example, revision 4.12 is passed as 4 and 12.
    /// </summary>
    void CreateSercosDriveByVersion(
			[In] string theDriveCatalogNumber,
			[In] byte MajorRev,
			[In] byte MinorRev,
			[Out] out IDrive ppDrive);
   
    /// <summary>
    /// isHeavyDuty and isLowVoltage marshal as VARIANT_BOOL, a 16-bit value where true is -1 and
    /// false is 0, not as a 4-byte Win32 BOOL.
    /// </summary>
    void CreateCipDriveByVersion(
			[In] string theDriveCatalogNumber,
			[In] uint theDriveID,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isHeavyDuty,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isLowVoltage,
			[In] byte MajorRev,
			[In] byte MinorRev,
			[Out] out IDrive ppDrive);

    /// <summary>
    /// Obsolete only produces a compile-time warning. The declaration still occupies its slot, and
    /// removing it would shift every later method onto the wrong native entry.
    /// </summary>
    [Obsolete("This interface is obsolete, use CreateSercosDriveByVersion instead")]
    void CreateSercosDrive(
			[In] string theDriveCatalogNumber,
			[Out] out IDrive ppDrive);
   
    [Obsolete("This interface is obsolete, use CreateCipDriveByVersion instead")]
    void CreateCipDrive(
			[In] string theDriveCatalogNumber,
			[In] uint theDriveID,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isHeavyDuty,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isLowVoltage,
			[Out] out IDrive ppDrive);
   
    void CreateSercosAmplifier(
			[In] string theAmplifierCatalogNumber,
			[Out] out IAmplifier ppAmplifier);

    /// <summary>
    /// Takes an existing drive rather than a catalog number, so one of the drive creation methods
    /// must run first. An object from an Ex drive method must be cast to IDrive before it can be
    /// passed here.
    /// </summary>
    void CreateCipAmplifier(
			[In] IDrive pDrive,
			[Out] out IAmplifier ppAmplifier);

    void CreateBusRegulator(
			[In] string theBusRegulatorCatalogNumber,
			[Out] out IBusRegulator ppBusRegulator);

    void CreateSercosMotor(
			[In] string theMotorCatalogNumber,
			[Out] out IMotor ppMotor);
 
    void CreateCipMotor(
			[In] string theMotorCatalogNumber,
			[Out] out IMotor ppMotor);

    void CreateFeedbackTypeByName(
			[In] string theFeedbackCatalogNumber,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isCIP,
			[Out] out IFeedbackType ppFeedbackType);

    void CreateFeedbackTypeByValue(
			[In] ushort theFeedbackType,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isCIP,
			[Out] out IFeedbackType ppFeedbackType);

    void CreateFeedbackTypeByMotor(
			[In] string theMotorCatalogNumber,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isCIP,
			[Out] out IFeedbackType ppFeedbackType);
    
    /// <summary>
    /// Combines a feedback catalog name with a drive object and returns a plain uint rather than an
    /// object. The ByFeedbackValue variant below takes the numeric ushort feedback code instead of
    /// the name.
    /// </summary>
    void CreateInterpFactorByFeedbackName(
			[In] string theFeedbackCatalogNumber, 
			[In] IDrive pDrive, 
			[Out] out uint pInterpFactor);

    void CreateInterpFactorByFeedbackValue(
			[In] ushort theFeedbackType, 
			[In] IDrive pDrive, 
			[Out] out uint pInterpFactor);
   
    void CreateMotorFamily(
			[In] string theMotorFamilyName, 
			[Out] out IMotorFamily ppMotorFamily);

    void CreateLoad(
			[In] string theMotorCatalogNumber,
			[Out] out ILoad ppLoad);
  
    void CreateFeedbackTypeConverter(
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool useCipMappings, 
			[Out] out IFeedbackTypeConverter ppFeedbackTypeConverter);

    void IsMotorTypeLinear(
			[In] string theMotorCatalogNumber,
			[Out] [MarshalAs(UnmanagedType.VariantBool)] out bool isLinear);

    /// <summary>
    /// The native SAFEARRAY of strings is marshaled into a managed string array.
    /// </summary>
    void GetAllMotors(
			[Out, MarshalAs(UnmanagedType.SafeArray)] out string[] pMotorCatalogNumberList);

    void GetAllFeedbackTypes(
			[In, MarshalAs(UnmanagedType.VariantBool)] bool IsCIP,
			[Out, MarshalAs(UnmanagedType.SafeArray)] out string[] pFeedbackCatalogNumberList);

    void GetAllMotorFamilies(
			[Out, MarshalAs(UnmanagedType.SafeArray)] out string[] pMotorFamilyList);

    void GetAllMotorVoltages(
			[Out, MarshalAs(UnmanagedType.SafeArray)] out float[] pMotorVoltageList);

    /// <summary>
    /// Both filter lists travel as SAFEARRAYs of 16-bit unsigned values next to the family name and
    /// voltage. The matching happens natively, and the result is a list of motor catalog numbers.
    /// </summary>
    void GetCompatibleMotors(
			[In] string theMotorFamilyName, 
			[In] float theMotorVoltage, 
			[In] [MarshalAs(UnmanagedType.SafeArray)]ushort[] pSupportedFeedbackTypes, 
			[In] [MarshalAs(UnmanagedType.SafeArray)]ushort[] pSupportedMotorTypes, 
			[Out, MarshalAs(UnmanagedType.SafeArray)] out string[] pMotorCatalogNumberList);

    /// <summary>
    /// Each revision part is one byte, the same width as the MajorRev and MinorRev inputs of the
    /// ByVersion creation methods.
    /// </summary>
    void GetDatabaseRevision(
			[Out] out byte major,
			[Out] out byte minor);

    /// <summary>
    /// Takes a 16-bit SERCOS feedback code and returns a 32-bit CIP code, so the output type is
    /// wider than the input.
    /// </summary>
    void ConvertFeedbackTypeFromSERCOSToCIP(
			[In] ushort sercosFeedbackType,
			[Out] out uint pCIPFeedbackType);

    /// <summary>
    /// UnmanagedType.Interface returns the raw interface pointer wrapped as an object. Casting it
    /// to IDrive or another drive interface triggers QueryInterface, and a cast to an interface the
    /// object lacks throws InvalidCastException.
    /// </summary>
    void CreateSercosDriveByVersionEx(
			[In] string theDriveCatalogNumber,
			[In] byte MajorRev,
			[In] byte MinorRev,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppDrive);

    void CreateCipDriveByVersionEx(
			[In] string theDriveCatalogNumber,
			[In] uint theDriveID,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isHeavyDuty,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isLowVoltage,
			[In] byte MajorRev,
			[In] byte MinorRev,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppDrive);

    [Obsolete("This interface is obsolete, use CreateSercosDriveByVersionEx instead")]
    void CreateSercosDriveEx(
			[In] string theDriveCatalogNumber,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppDrive);

    [Obsolete("This interface is obsolete, use CreateCipDriveByVersionEx instead")]
    void CreateCipDriveEx(
			[In] string theDriveCatalogNumber,
			[In] uint theDriveID,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isHeavyDuty,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isLowVoltage,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppDrive);

    void CreateSercosAmplifierEx(
			[In] string theAmplifierCatalogNumber,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppAmplifier);

    void CreateCipAmplifierEx(
			[In] IDrive pDrive,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppAmplifier);
    
    void CreateBusRegulatorEx(
			[In] string theBusRegulatorCatalogNumber,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppBusRegulator);
 
    void CreateSercosMotorEx(
			[In] string theMotorCatalogNumber,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppMotor);
    
    void CreateCipMotorEx(
			[In] string theMotorCatalogNumber,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppMotor);
    
    void CreateFeedbackTypeByNameEx(
			[In] string theFeedbackCatalogNumber,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isCIP,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

    void CreateFeedbackTypeByValueEx(
			[In] ushort theFeedbackType,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isCIP,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);
    
    void CreateFeedbackTypeByMotorEx(
			[In] string theMotorCatalogNumber,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isCIP,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

    void CreateMotorFamilyEx(
			[In] string theMotorFamilyName,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppMotorFamily);

    void CreateLoadEx(
			[In] string theMotorCatalogNumber,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppLoad);
    
    void CreateFeedbackTypeConverterEx(
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool useCipMappings,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppFeedbackTypeConverter);
    
    void HasDatabaseBeenModified(
			[Out, MarshalAs(UnmanagedType.VariantBool)] out bool isModified);

    /// <summary>
    /// Unlike the other feedback queries, this one takes the SERCOS feedback type as a string
    /// rather than as a ushort code.
    /// </summary>
    void IsSERCOSFeedbackTypeResolutionFixed(
			[In] string theSercosFeedbackType,
			[Out, MarshalAs(UnmanagedType.VariantBool)] out bool isFixed);

    /// <summary>
    /// Duty and bus voltage are byte selectors here instead of the two bools of
    /// CreateCipDriveByVersion. Each optional attribute is a VARIANT_BOOL support flag followed by
    /// its value. All thirteen arguments are positional, so their order must match the native
    /// signature exactly.
    /// </summary>
    void CreateCipDriveByVersionWithExtendedAttributesEx(
			[In] string theDriveCatalogNumber,
			[In] uint theDriveID,
			[In] byte theDutySelect,
			[In] byte theBusVoltageSelect,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool doesSupportConverterACInputPhasing,
			[In] byte theConverterACInputPhasing,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool doesSupportConverterACInputVoltage,
			[In] ushort theConverterACInputVoltage,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool doesSupportPWMFrequency,
			[In] ushort thePWMFrequency,
			[In] byte MajorRev,
			[In] byte MinorRev,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppDrive);
   
    /// <summary>
    /// Same as GetCompatibleMotors, with an extra SIL array between the feedback types and the
    /// motor types. Swapping two of the ushort arrays would still compile but would send each list
    /// in place of the other.
    /// </summary>
    void GetCompatibleMotorsEx(
			[In] string theMotorFamilyName,
			[In] float theMotorVoltage,
			[In] [MarshalAs(UnmanagedType.SafeArray)] ushort[] pSupportedFeedbackTypes,
			[In] [MarshalAs(UnmanagedType.SafeArray)] ushort[] pMinimumSupportedFeedbackSIL,
			[In] [MarshalAs(UnmanagedType.SafeArray)] ushort[] pSupportedMotorTypes,
			[Out, MarshalAs(UnmanagedType.SafeArray)] out string[] pMotorCatalogNumberList);

    /// <summary>
    /// Like CreateCipAmplifier, this needs an existing drive object and returns a typed IConverter;
    /// the Ex form below returns a plain object instead.
    /// </summary>
    void CreateCipConverter(
			[In] IDrive pDrive,
			[Out] out IConverter ppConverter);
    
    void CreateCipConverterEx(
			[In] IDrive pDrive,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppConverter);
  }
}
