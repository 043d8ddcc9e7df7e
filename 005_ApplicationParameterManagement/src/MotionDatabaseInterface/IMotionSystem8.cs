/*
 * Extends IMotionSystem7 for the same native motion database object by redeclaring each inherited
 * method with new, in the same order, and then appending four extended feedback methods. For
 * ComImport interfaces the runtime builds the slot table only from members declared in the
 * interface itself. The redeclared copies therefore give an IMotionSystem8 reference the inherited
 * methods at the right positions. Callers reach this interface by casting the native object, which
 * performs a QueryInterface with the GUID below. Results come back through out parameters, and
 * failing HRESULTs surface as COMException.
 */
namespace MotionDatabaseInterface 
{
  using System;
  using System.Runtime.InteropServices;
  using System.Security.Permissions;

  /// <summary>
  /// This GUID differs from IMotionSystem7's, so casting to this interface throws
  /// InvalidCastException when the native object does not answer this interface ID.
  /// </summary>
  [ComVisible(true), Guid("BA93F357-A008-4D72-BFEF-C5B44AF50C7D"), ComImport]
  public interface IMotionSystem8 : IMotionSystem7
  {
    /// <summary>
    /// The new keyword hides the IMotionSystem7 member with the same signature. The declaration is
    /// kept so that this slot exists in this interface's own table, and it must stay first to match
    /// the native order.
    /// </summary>
    new void CreateSercosDriveByVersion(
			[In] string theDriveCatalogNumber,
			[In] byte MajorRev,
			[In] byte MinorRev,
			[Out] out IDrive ppDrive);

    new void CreateCipDriveByVersion(
			[In] string theDriveCatalogNumber,
			[In] uint theDriveID,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isHeavyDuty,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isLowVoltage,
			[In] byte MajorRev,
			[In] byte MinorRev,
			[Out] out IDrive ppDrive);

    /// <summary>
    /// Redeclared without the Obsolete attribute, so calls made through an IMotionSystem8 reference
    /// compile without the warning that IMotionSystem7 gives.
    /// </summary>
    new void CreateSercosDrive(
			[In] string theDriveCatalogNumber,
			[Out] out IDrive ppDrive);

    new void CreateCipDrive(
			[In] string theDriveCatalogNumber,
			[In] uint theDriveID,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isHeavyDuty,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isLowVoltage,
			[Out] out IDrive ppDrive);

    new void CreateSercosAmplifier(
			[In] string theAmplifierCatalogNumber,
			[Out] out IAmplifier ppAmplifier);

    new void CreateCipAmplifier(
			[In] IDrive pDrive,
			[Out] out IAmplifier ppAmplifier);

    new void CreateBusRegulator(
			[In] string theBusRegulatorCatalogNumber,
			[Out] out IBusRegulator ppBusRegulator);

    new void CreateSercosMotor(
			[In] string theMotorCatalogNumber,
			[Out] out IMotor ppMotor);

    new void CreateCipMotor(
			[In] string theMotorCatalogNumber,
			[Out] out IMotor ppMotor);

    new void CreateFeedbackTypeByName(
			[In] string theFeedbackCatalogNumber,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isCIP,
			[Out] out IFeedbackType ppFeedbackType);

    new void CreateFeedbackTypeByValue(
			[In] ushort theFeedbackType,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isCIP,
			[Out] out IFeedbackType ppFeedbackType);

    new void CreateFeedbackTypeByMotor(
			[In] string theMotorCatalogNumber,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isCIP,
			[Out] out IFeedbackType ppFeedbackType);

    /// <summary>
    /// Still takes a typed IDrive, so an object from an Ex drive creation method needs a cast
    /// before it can be passed in.
    /// </summary>
    new void CreateInterpFactorByFeedbackName(
			[In] string theFeedbackCatalogNumber,
			[In] IDrive pDrive,
			[Out] out uint pInterpFactor);

    new void CreateInterpFactorByFeedbackValue(
			[In] ushort theFeedbackType,
			[In] IDrive pDrive,
			[Out] out uint pInterpFactor);

    new void CreateMotorFamily(
			[In] string theMotorFamilyName,
			[Out] out IMotorFamily ppMotorFamily);

    new void CreateLoad(
			[In] string theMotorCatalogNumber,
			[Out] out ILoad ppLoad);

    /// <summary>
    /// Returns the original IFeedbackTypeConverter; CreateExtFeedbackTypeConverter at the end of
    /// the interface returns IFeedbackTypeConverter2 for the same useCipMappings input.
    /// </summary>
    new void CreateFeedbackTypeConverter(
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool useCipMappings,
			[Out] out IFeedbackTypeConverter ppFeedbackTypeConverter);

    new void IsMotorTypeLinear(
			[In] string theMotorCatalogNumber,
			[Out] [MarshalAs(UnmanagedType.VariantBool)] out bool isLinear);

    new void GetAllMotors(
			[Out, MarshalAs(UnmanagedType.SafeArray)] out string[] pMotorCatalogNumberList);

    new void GetAllFeedbackTypes(
			[In, MarshalAs(UnmanagedType.VariantBool)] bool IsCIP,
			[Out, MarshalAs(UnmanagedType.SafeArray)] out string[] pFeedbackCatalogNumberList);

    new void GetAllMotorFamilies(
			[Out, MarshalAs(UnmanagedType.SafeArray)] out string[] pMotorFamilyList);

    new void GetAllMotorVoltages(
			[Out, MarshalAs(UnmanagedType.SafeArray)] out float[] pMotorVoltageList);

    new void GetCompatibleMotors(
			[In] string theMotorFamilyName,
			[In] float theMotorVoltage,
			[In] [MarshalAs(UnmanagedType.SafeArray)] ushort[] pSupportedFeedbackTypes,
			[In] [MarshalAs(UnmanagedType.SafeArray)] ushort[] pSupportedMotorTypes,
			[Out, MarshalAs(UnmanagedType.SafeArray)] out string[] pMotorCatalogNumberList);

    /// <summary>
    /// Byte outputs limit each revision part to the range 0 to 255.
    /// </summary>
    new void GetDatabaseRevision(
			[Out] out byte major,
			[Out] out byte minor);

    new void ConvertFeedbackTypeFromSERCOSToCIP(
			[In] ushort sercosFeedbackType,
			[Out] out uint pCIPFeedbackType);

    new void CreateSercosDriveByVersionEx(
			[In] string theDriveCatalogNumber,
			[In] byte MajorRev,
			[In] byte MinorRev,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppDrive);

    new void CreateCipDriveByVersionEx(
			[In] string theDriveCatalogNumber,
			[In] uint theDriveID,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isHeavyDuty,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isLowVoltage,
			[In] byte MajorRev,
			[In] byte MinorRev,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppDrive);

    /// <summary>
    /// Redeclared without Obsolete, like CreateSercosDrive above; it still returns a plain object
    /// wrapping the native drive.
    /// </summary>
    new void CreateSercosDriveEx(
			[In] string theDriveCatalogNumber,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppDrive);

    new void CreateCipDriveEx(
			[In] string theDriveCatalogNumber,
			[In] uint theDriveID,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isHeavyDuty,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isLowVoltage,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppDrive);

    new void CreateSercosAmplifierEx(
			[In] string theAmplifierCatalogNumber,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppAmplifier);

    new void CreateCipAmplifierEx(
			[In] IDrive pDrive,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppAmplifier);

    new void CreateBusRegulatorEx(
			[In] string theBusRegulatorCatalogNumber,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppBusRegulator);

    new void CreateSercosMotorEx(
			[In] string theMotorCatalogNumber,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppMotor);

    new void CreateCipMotorEx(
			[In] string theMotorCatalogNumber,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppMotor);

    new void CreateFeedbackTypeByNameEx(
			[In] string theFeedbackCatalogNumber,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isCIP,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

    new void CreateFeedbackTypeByValueEx(
			[In] ushort theFeedbackType,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isCIP,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

    new void CreateFeedbackTypeByMotorEx(
			[In] string theMotorCatalogNumber,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isCIP,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

    new void CreateMotorFamilyEx(
			[In] string theMotorFamilyName,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppMotorFamily);

    new void CreateLoadEx(
			[In] string theMotorCatalogNumber,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppLoad);

    new void CreateFeedbackTypeConverterEx(
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool useCipMappings,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppFeedbackTypeConverter);

    new void HasDatabaseBeenModified(
			[Out, MarshalAs(UnmanagedType.VariantBool)] out bool isModified);

    new void IsSERCOSFeedbackTypeResolutionFixed(
			[In] string theSercosFeedbackType,
			[Out, MarshalAs(UnmanagedType.VariantBool)] out bool isFixed);

    /// <summary>
    /// Both the slot position and the argument order come from IMotionSystem7. Inserting any
    /// declaration above this point would move this method and every following one onto the wrong
    /// native method.
    /// </summary>
    new void CreateCipDriveByVersionWithExtendedAttributesEx(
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

    new void GetCompatibleMotorsEx(
			[In] string theMotorFamilyName,
			[In] float theMotorVoltage,
			[In] [MarshalAs(UnmanagedType.SafeArray)] ushort[] pSupportedFeedbackTypes,
			[In] [MarshalAs(UnmanagedType.SafeArray)] ushort[] pMinimumSupportedFeedbackSIL,
			[In] [MarshalAs(UnmanagedType.SafeArray)] ushort[] pSupportedMotorTypes,
			[Out, MarshalAs(UnmanagedType.SafeArray)] out string[] pMotorCatalogNumberList);

    new void CreateCipConverter(
			[In] IDrive pDrive,
			[Out] out IConverter ppConverter);

    /// <summary>
    /// Last of the redeclared IMotionSystem7 members; everything after it is new in IMotionSystem8
    /// and occupies slots beyond the inherited ones.
    /// </summary>
    new void CreateCipConverterEx(
			[In] IDrive pDrive,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppConverter);

    /// <summary>
    /// Takes the numeric feedback code and CIP flag like CreateFeedbackTypeByValueEx, but it is a
    /// separate native method. The caller casts the returned object to whichever feedback interface
    /// it needs.
    /// </summary>
    void CreateExtFeedbackTypeByValueEx(
			[In] ushort theFeedbackType,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isCIP,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);

    /// <summary>
    /// Catalog-number counterpart of CreateExtFeedbackTypeByValueEx, with the same parameters as
    /// CreateFeedbackTypeByMotorEx.
    /// </summary>
    void CreateExtFeedbackTypeByMotorEx(
			[In] string theMotorCatalogNumber,
			[In] [MarshalAs(UnmanagedType.VariantBool)] bool isCIP,
			[Out, MarshalAs(UnmanagedType.Interface)] out object ppFeedbackType);
    
    /// <summary>
    /// Returns a typed IFeedbackTypeConverter2; useCipMappings marshals as VARIANT_BOOL, where true
    /// is -1 and false is 0.
    /// </summary>
    void CreateExtFeedbackTypeConverter(
    [In] [MarshalAs(UnmanagedType.VariantBool)] bool useCipMappings,
    [Out] out IFeedbackTypeConverter2 ppFeedbackTypeConverter);

    /// <summary>
    /// Object-returning twin of the method above. New methods go after this one so that existing
    /// slot positions stay intact.
    /// </summary>
    void CreateExtFeedbackTypeConverterEx(
    [In] [MarshalAs(UnmanagedType.VariantBool)] bool useCipMappings,
    [Out, MarshalAs(UnmanagedType.Interface)] out object ppFeedbackTypeConverter);
  }
}
