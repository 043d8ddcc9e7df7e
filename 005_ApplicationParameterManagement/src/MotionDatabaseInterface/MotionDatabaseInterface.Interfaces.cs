/*
 * Declares the COM-visible contracts through which managed code reads a motion database. A factory
 * interface (IMotionSystem, extended by IMotionSystem2) creates drive, amplifier, bus regulator,
 * motor, feedback type, load and converter objects from a catalog number, a numeric code or an
 * existing drive, and those objects expose read-only ratings and compatibility lists. The drive
 * contract is a chain from IDrive7 down to IDrive in which each derived interface restates every
 * base member with new, in the same order, before its own additions. COM interop builds an
 * interface's vtable only from the members that interface itself declares, so the restatement is
 * what lets one pointer reach all of them. Lists come back as SAFEARRAYs marshaled to managed
 * arrays, input filter lists go out as C-style arrays, and created objects come back as IUnknown
 * pointers that the runtime wraps; casting such an IDrive to a later drive interface issues a
 * QueryInterface for that interface's GUID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Policy;

namespace MotionDatabaseInterface
{
	#region Motion Database Interfaces

	/// <summary>
	/// Adds GetCompatibleMotorsBySupportedTypesEx as its only new slot. Everything above it repeats
	/// IDrive5 member for member, including BusOvervoltageOperationalLimit, so a pointer obtained
	/// for this GUID serves every earlier drive call as well. IDrive7 extends this interface and
	/// repeats the same list again.
	/// </summary>
	[Guid("17AEB01F-6AA5-447D-A480-C59B232DB3D4"), ComVisible(true)]
	public interface IDrive6 : IDrive5
    {
        /// <summary>
        /// The order of these redeclarations fixes each member's vtable slot, with one getter slot
        /// per property. Moving, inserting or dropping one here shifts every later slot and makes
        /// calls land on the wrong native method, so the sequence has to stay identical to IDrive5
        /// and IDrive7.
        /// </summary>
        new UInt16 ProductCode { get; }
        new float DMTimeConstantBase { get; }
        new bool PWMFrequency { get; }
        new string CatalogNumber { get; }
        new float PeakCurrent { get; }
        new float RatedCurrent { get; }
        new float RatedVoltage { get; }
        new float CurrentLoopBandwidth { get; }
        new UInt32 DriveID { get; }
        new bool DutySelect { get; }
        new bool BusVoltageSelect { get; }

        /// <summary>
        /// The native side fills a SAFEARRAY of BSTRs, which the marshaler turns into a managed
        /// string array. The length comes from the SAFEARRAY bounds, which is why no count
        /// parameter appears.
        /// </summary>
        new void GetCompatibleAmplifiers
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pAmplifierCatalogList
            );
        new void GetCompatibleBusRegulators
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pBusRegulatorCatalogList
            );
        /// <summary>
        /// VT_R4 makes each element a 4-byte float, matching the managed float array; a SAFEARRAY
        /// holding two voltages arrives as a float[2].
        /// </summary>
        new void GetCompatibleMotorVoltages
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)] out float[] pMotorVoltageList
            );
        new void GetCompatibleMotors
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        new void GetCompatibleMotorsByFamily
            (
                String thMotorFamilyName,
                float theMotorVoltage,
                UInt16 theMotorFeedbackType,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        /// <summary>
        /// With LPArray, each input list crosses as a pointer to its first UInt16 element, feedback
        /// types first and motor types second. Arguments bind by position only, so swapping the two
        /// arrays at a call site compiles and sends each list to the other filter.
        /// </summary>
        new void GetCompatibleMotorsBySupportedTypes
            (
                String theMotorFamilyName,
                float theMotorVoltage,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedFeedbackTypes,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedMotorTypes,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        /// <summary>
        /// The two flags and the feedback code go to the native lookup together. Because these
        /// bools carry no MarshalAs, they use the default COM marshaling for a dual interface, a
        /// 2-byte VARIANT_BOOL.
        /// </summary>
        new void GetCompatibleFeedbackTypes
            (
                bool isRotary,
                UInt16 theMotorFeedbackType,
                bool isMainPort,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pFeedbackCatalogNumberList
            );
        new void GetCompatibleMotorFamilies
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorFamilyCatalogNumberList
            );
        /// <summary>
        /// The answer comes back through the out flag. The method is not marked PreserveSig, so a
        /// failing HRESULT from the native call is raised as an exception, and in that case the out
        /// value carries no answer.
        /// </summary>
        new void IsBusRegulatorCompatible
            (
                String theBusRegulatorCatalogNumber,
                [Out] out bool isCompatible
            );

        /// <summary>
        /// These are the members the shorter drive interfaces introduced: MaxOutputFrequency in
        /// IDrive2, the enum and Supports properties in IDrive3, ProductType in IDrive4 and
        /// BusOvervoltageOperationalLimit in IDrive5. They are listed in the order those interfaces
        /// declare them, so their slots line up with IDrive5.
        /// </summary>
        new float MaxOutputFrequency { get; }
        new Byte DutySelectEnum { get; }
        new Byte BusVoltageSelectEnum { get; }
        new bool SupportsConverterACInputPhasing { get; }
        new Byte ConverterACInputPhasingEnum { get; }
        new bool SupportsConverterACInputVoltage { get; }
        new UInt16 ConverterACInputVoltage { get; }
        new bool SupportsPWMFrequency { get; }
        new UInt16 PWMFrequencyValue { get; }
        new UInt16 ProductType { get; }
        new float BusOvervoltageOperationalLimit { get; }

        /// <summary>
        /// Same shape as GetCompatibleMotorsBySupportedTypes, with a third input array,
        /// pMinimumSupportedFeedbackSIL, placed between the feedback-type and motor-type arrays.
        /// Because all three are UInt16 arrays bound by position, the compiler cannot catch two of
        /// them being passed in swapped order.
        /// </summary>
        void GetCompatibleMotorsBySupportedTypesEx
            (
                String theMotorFamilyName,
                float theMotorVoltage,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedFeedbackTypes,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pMinimumSupportedFeedbackSIL,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedMotorTypes,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
    };

    /// <summary>
    /// Restates IDrive4 in its exact order and appends BusOvervoltageOperationalLimit.
    /// </summary>
    [Guid("9A5EDB94-BF87-4B41-A8A0-AD1485AFFF72"), ComVisible(true)]
    public interface IDrive5 : IDrive4
    {
        new UInt16 ProductCode { get; }
        new float DMTimeConstantBase { get; }
        new bool PWMFrequency { get; }
        new string CatalogNumber { get; }
        new float PeakCurrent { get; }
        new float RatedCurrent { get; }
        new float RatedVoltage { get; }
        new float CurrentLoopBandwidth { get; }
        new UInt32 DriveID { get; }
        new bool DutySelect { get; }
        new bool BusVoltageSelect { get; }

        new void GetCompatibleAmplifiers
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pAmplifierCatalogList
            );
        new void GetCompatibleBusRegulators
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pBusRegulatorCatalogList
            );
        new void GetCompatibleMotorVoltages
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)] out float[] pMotorVoltageList
            );
        new void GetCompatibleMotors
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        new void GetCompatibleMotorsByFamily
            (
                String thMotorFamilyName,
                float theMotorVoltage,
                UInt16 theMotorFeedbackType,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        new void GetCompatibleMotorsBySupportedTypes
            (
                String theMotorFamilyName,
                float theMotorVoltage,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedFeedbackTypes,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedMotorTypes,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        new void GetCompatibleFeedbackTypes
            (
                bool isRotary,
                UInt16 theMotorFeedbackType,
                bool isMainPort,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pFeedbackCatalogNumberList
            );
        new void GetCompatibleMotorFamilies
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorFamilyCatalogNumberList
            );
        new void IsBusRegulatorCompatible
            (
                String theBusRegulatorCatalogNumber,
                [Out] out bool isCompatible
            );

        new float MaxOutputFrequency { get; }
        new Byte DutySelectEnum { get; }
        new Byte BusVoltageSelectEnum { get; }
        new bool SupportsConverterACInputPhasing { get; }
        new Byte ConverterACInputPhasingEnum { get; }
        new bool SupportsConverterACInputVoltage { get; }
        new UInt16 ConverterACInputVoltage { get; }
        new bool SupportsPWMFrequency { get; }
        new UInt16 PWMFrequencyValue { get; }
        new UInt16 ProductType { get; }

        /// <summary>
        /// This is the one member first introduced in this interface, so it has no new. It sits
        /// last so the slots above keep their IDrive4 positions, and IDrive6 and IDrive7 restate it
        /// with new.
        /// </summary>
        float BusOvervoltageOperationalLimit { get; }
    }

    /// <summary>
    /// Restates IDrive3 and appends ProductType as its only addition.
    /// </summary>
    [Guid("7C5C14CF-BC3E-4C0B-8FC5-CE3A6BBB8AE4"), ComVisible(true)]
    public interface IDrive4 : IDrive3
    {
        new UInt16 ProductCode { get; }
        new float DMTimeConstantBase { get; }
        new bool PWMFrequency { get; }
        new string CatalogNumber { get; }
        new float PeakCurrent { get; }
        new float RatedCurrent { get; }
        new float RatedVoltage { get; }
        new float CurrentLoopBandwidth { get; }
        new UInt32 DriveID { get; }
        new bool DutySelect { get; }
        new bool BusVoltageSelect { get; }

        new void GetCompatibleAmplifiers
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pAmplifierCatalogList
            );
        new void GetCompatibleBusRegulators
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pBusRegulatorCatalogList
            );
        new void GetCompatibleMotorVoltages
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)] out float[] pMotorVoltageList
            );
        new void GetCompatibleMotors
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        new void GetCompatibleMotorsByFamily
            (
                String thMotorFamilyName,
                float theMotorVoltage,
                UInt16 theMotorFeedbackType,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        new void GetCompatibleMotorsBySupportedTypes
            (
                String theMotorFamilyName,
                float theMotorVoltage,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedFeedbackTypes,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedMotorTypes,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        new void GetCompatibleFeedbackTypes
            (
                bool isRotary,
                UInt16 theMotorFeedbackType,
                bool isMainPort,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pFeedbackCatalogNumberList
            );
        new void GetCompatibleMotorFamilies
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorFamilyCatalogNumberList
            );
        new void IsBusRegulatorCompatible
            (
                String theBusRegulatorCatalogNumber,
                [Out] out bool isCompatible
            );

        new float MaxOutputFrequency { get; }
        new Byte DutySelectEnum { get; }
        new Byte BusVoltageSelectEnum { get; }
        new bool SupportsConverterACInputPhasing { get; }
        new Byte ConverterACInputPhasingEnum { get; }
        new bool SupportsConverterACInputVoltage { get; }
        new UInt16 ConverterACInputVoltage { get; }
        new bool SupportsPWMFrequency { get; }
        new UInt16 PWMFrequencyValue { get; }

        /// <summary>
        /// ProductType is not marked new because nothing below IDrive4 declares it; every later
        /// interface in the chain restates it.
        /// </summary>
        UInt16 ProductType { get; }

    }

    /// <summary>
    /// Restates IDrive2, then appends eight read-only properties for duty and bus voltage
    /// selection, converter AC input phasing and voltage, and PWM frequency.
    /// </summary>
    [Guid("5ECCD40F-C616-4BAD-9EB9-8E004F54582C"), ComVisible(true)]
    public interface IDrive3 : IDrive2
    {
        new UInt16 ProductCode { get; }
        new float DMTimeConstantBase { get; }
        new bool PWMFrequency { get; }
        new string CatalogNumber { get; }
        new float PeakCurrent { get; }
        new float RatedCurrent { get; }
        new float RatedVoltage { get; }
        new float CurrentLoopBandwidth { get; }
        new UInt32 DriveID { get; }
        new bool DutySelect { get; }
        new bool BusVoltageSelect { get; }

        new void GetCompatibleAmplifiers
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pAmplifierCatalogList
            );
        new void GetCompatibleBusRegulators
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pBusRegulatorCatalogList
            );
        new void GetCompatibleMotorVoltages
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)] out float[] pMotorVoltageList
            );
        new void GetCompatibleMotors
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        new void GetCompatibleMotorsByFamily
            (
                String thMotorFamilyName,
                float theMotorVoltage,
                UInt16 theMotorFeedbackType,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        new void GetCompatibleMotorsBySupportedTypes
            (
                String theMotorFamilyName,
                float theMotorVoltage,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedFeedbackTypes,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedMotorTypes,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        new void GetCompatibleFeedbackTypes
            (
                bool isRotary,
                UInt16 theMotorFeedbackType,
                bool isMainPort,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pFeedbackCatalogNumberList
            );
        new void GetCompatibleMotorFamilies
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorFamilyCatalogNumberList
            );
        new void IsBusRegulatorCompatible
            (
                String theBusRegulatorCatalogNumber,
                [Out] out bool isCompatible
            );

        new float MaxOutputFrequency { get; }
        /// <summary>
        /// From here on, the members are new to the chain, which is why they lack new. The byte
        /// enums sit beside the bool DutySelect and BusVoltageSelect of IDrive, and each Supports
        /// flag precedes the value it qualifies.
        /// </summary>
        Byte DutySelectEnum { get; }
        Byte BusVoltageSelectEnum { get; }
        bool SupportsConverterACInputPhasing { get; }
        Byte ConverterACInputPhasingEnum { get; }
        bool SupportsConverterACInputVoltage { get; }
        UInt16 ConverterACInputVoltage { get; }
        bool SupportsPWMFrequency { get; }
        UInt16 PWMFrequencyValue { get; }
    }

    /// <summary>
    /// Restates the full IDrive member list with new and appends MaxOutputFrequency, the first
    /// member the chain adds.
    /// </summary>
    [Guid("F3593F76-502C-44f7-9B71-62E256ADC7FF"), ComVisible(true)]
    public interface IDrive2 : IDrive
    {
        new UInt16 ProductCode { get; }
        new float DMTimeConstantBase { get; }
        new bool PWMFrequency { get; }
        new string CatalogNumber { get; }
        new float PeakCurrent { get; }
        new float RatedCurrent { get; }
        new float RatedVoltage { get; }
        new float CurrentLoopBandwidth { get; }
        new UInt32 DriveID { get; }
        new bool DutySelect { get; }
        new bool BusVoltageSelect { get; }

        new void GetCompatibleAmplifiers
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pAmplifierCatalogList
            );
        new void GetCompatibleBusRegulators
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pBusRegulatorCatalogList
            );
        new void GetCompatibleMotorVoltages
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)] out float[] pMotorVoltageList
            );
        new void GetCompatibleMotors
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        new void GetCompatibleMotorsByFamily
            (
                String thMotorFamilyName,
                float theMotorVoltage,
                UInt16 theMotorFeedbackType,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        new void GetCompatibleMotorsBySupportedTypes
            (
                String theMotorFamilyName,
                float theMotorVoltage,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedFeedbackTypes,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedMotorTypes,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        new void GetCompatibleFeedbackTypes
            (
                bool isRotary,
                UInt16 theMotorFeedbackType,
                bool isMainPort,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pFeedbackCatalogNumberList
            );
        new void GetCompatibleMotorFamilies
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorFamilyCatalogNumberList
            );
        new void IsBusRegulatorCompatible
            (
                String theBusRegulatorCatalogNumber,
                [Out] out bool isCompatible
            );

        /// <summary>
        /// MaxOutputFrequency is not marked new because IDrive has no such member; it takes the
        /// slot right after IsBusRegulatorCompatible.
        /// </summary>
        float MaxOutputFrequency { get; }
    }

    /// <summary>
    /// The root drive contract has eleven read-only ratings followed by nine compatibility queries,
    /// each returning its result through an out parameter. IMotionSystem's CreateSercosDrive and
    /// CreateCipDrive hand out objects typed as this interface, and CreateCipAmplifier and the
    /// CreateInterpFactor methods take one back as input.
    /// </summary>
    [Guid("4F7E09B4-82BD-3015-985C-A6E2741F42B2"), ComVisible(true)]
    public interface IDrive
    {
        //	UInt16	ProductCode;
        UInt16 ProductCode { get; }
        //	Float		DMTimeConstantBase;
        float DMTimeConstantBase { get; }
        //	Bool		PWMFrequency;
        bool PWMFrequency { get; }
        //	String		CatalogNumber;
        string CatalogNumber { get; }
        //	Float		PeakCurrent;
        float PeakCurrent { get; }
        //	Float		RatedCurrent;
        float RatedCurrent { get; }
        //	Float		RatedVoltage;
        float RatedVoltage { get; }
        //	Float		CurrentLoopBandwidth;
        float CurrentLoopBandwidth { get; }
        //	UINT		DriveID;
        UInt32 DriveID { get; }
        //	Bool		DutySelect;
        bool DutySelect { get; }
        //	Bool		BusVoltageSelect;
        bool BusVoltageSelect { get; }

        /// <summary>
        /// The eleven getters above take the first slots, then these nine methods in order. Every
        /// interface in the drive chain begins with this same twenty-member sequence.
        /// </summary>
        void GetCompatibleAmplifiers
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pAmplifierCatalogList
            );
        void GetCompatibleBusRegulators
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pBusRegulatorCatalogList
            );
        void GetCompatibleMotorVoltages
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)] out float[] pMotorVoltageList
            );
        void GetCompatibleMotors
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        /// <summary>
        /// Narrows the motor list by family name, motor voltage and a UInt16 feedback code, the
        /// same type that IFeedbackType.MotorFeedbackType and
        /// IFeedbackTypeConverter.GetFeedbackType produce. COM binds arguments by position, so the
        /// parameter spelling thMotorFamilyName has no effect on callers.
        /// </summary>
        void GetCompatibleMotorsByFamily
            (
                String thMotorFamilyName,
                float theMotorVoltage,
                UInt16 theMotorFeedbackType,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList 
            );
        void GetCompatibleMotorsBySupportedTypes
            (
                String theMotorFamilyName,
                float theMotorVoltage,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedFeedbackTypes,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedMotorTypes,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        void GetCompatibleFeedbackTypes
            (
                bool isRotary,
                UInt16 theMotorFeedbackType,
                bool isMainPort,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pFeedbackCatalogNumberList
            );
        void GetCompatibleMotorFamilies
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorFamilyCatalogNumberList
            );

        /// <summary>
        /// Takes a bus regulator catalog number, the same string form GetCompatibleBusRegulators
        /// lists. The out bool uses default COM marshaling, unlike IMotionSystem.IsMotorTypeLinear,
        /// which forces a 4-byte Win32 BOOL.
        /// </summary>
        void IsBusRegulatorCompatible
            (
                String theBusRegulatorCatalogNumber,
                [Out] out bool isCompatible
            );
    };

    /// <summary>
    /// This is the last link of the drive chain even though it is declared after IDrive here; the
    /// base list decides inheritance, and declaration order has no effect. It restates IDrive6
    /// member for member and appends RatedPower.
    /// </summary>
    [Guid("FD4BC47E-7749-4287-9639-70F1E47D6540"), ComVisible(true)]
    public interface IDrive7 : IDrive6
    {
        new UInt16 ProductCode { get; }
        new float DMTimeConstantBase { get; }
        new bool PWMFrequency { get; }
        new string CatalogNumber { get; }
        new float PeakCurrent { get; }
        new float RatedCurrent { get; }
        new float RatedVoltage { get; }
        new float CurrentLoopBandwidth { get; }
        new UInt32 DriveID { get; }
        new bool DutySelect { get; }
        new bool BusVoltageSelect { get; }

        new void GetCompatibleAmplifiers
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pAmplifierCatalogList
            );
        new void GetCompatibleBusRegulators
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pBusRegulatorCatalogList
            );
        new void GetCompatibleMotorVoltages
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)] out float[] pMotorVoltageList
            );
        new void GetCompatibleMotors
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        new void GetCompatibleMotorsByFamily
            (
                String thMotorFamilyName,
                float theMotorVoltage,
                UInt16 theMotorFeedbackType,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        new void GetCompatibleMotorsBySupportedTypes
            (
                String theMotorFamilyName,
                float theMotorVoltage,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedFeedbackTypes,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedMotorTypes,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );
        new void GetCompatibleFeedbackTypes
            (
                bool isRotary,
                UInt16 theMotorFeedbackType,
                bool isMainPort,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pFeedbackCatalogNumberList
            );
        new void GetCompatibleMotorFamilies
            (
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorFamilyCatalogNumberList
            );
        new void IsBusRegulatorCompatible
            (
                String theBusRegulatorCatalogNumber,
                [Out] out bool isCompatible
            );

        new float MaxOutputFrequency { get; }
        new Byte DutySelectEnum { get; }
        new Byte BusVoltageSelectEnum { get; }
        new bool SupportsConverterACInputPhasing { get; }
        new Byte ConverterACInputPhasingEnum { get; }
        new bool SupportsConverterACInputVoltage { get; }
        new UInt16 ConverterACInputVoltage { get; }
        new bool SupportsPWMFrequency { get; }
        new UInt16 PWMFrequencyValue { get; }
        new UInt16 ProductType { get; }
        new float BusOvervoltageOperationalLimit { get; }

        /// <summary>
        /// Marked new because IDrive6 introduced this method. It keeps the same order of three
        /// input arrays before the out list.
        /// </summary>
        new void GetCompatibleMotorsBySupportedTypesEx
            (
                String theMotorFamilyName,
                float theMotorVoltage,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedFeedbackTypes,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pMinimumSupportedFeedbackSIL,
                [In, MarshalAs(UnmanagedType.LPArray)] UInt16[] pSupportedMotorTypes,
                [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
            );

        /// <summary>
        /// RatedPower is the only member first introduced here, so it occupies the final slot. If
        /// the native object does not answer QueryInterface for this GUID, casting it to IDrive7
        /// throws InvalidCastException before any call reaches this slot.
        /// </summary>
        float RatedPower { get; }
    };

    /// <summary>
    /// Read-only view of one bus regulator, handed out by IMotionSystem.CreateBusRegulator for a
    /// catalog number. RatedPower here is a float, like IDrive7.RatedPower.
    /// </summary>
    [Guid("963E4095-9C25-3D76-B9E4-9E0F56F51644"), ComVisible(true)]
    public interface IBusRegulator
	{
		//	UInt16	ID;
		UInt16 ID
		{
			get;
		}
		//	Float		RatedPower;
		float RatedPower
		{
			get;
		}
		//	String		CatalogNumber;
		string CatalogNumber
		{
			get;
		}
	}
	
	/// <summary>
	/// Converter ratings that carry a UInt32 DriveID. That is the same width as IDrive.DriveID and
	/// the theDriveID argument of CreateCipDrive, so the values compare without conversion.
	/// </summary>
	[Guid("BDC210B7-0B62-482F-9CCB-89C910335EBC"), ComVisible(true)]
	public interface IConverter
	{
		//	UInt32		DriveID;
		UInt32 DriveID
		{
			get;
		}
		//	Float		DCBusCapacitance;
		float DCBusCapacitance
		{
			get;
		}
		//	Float		MotoringPowerLimit;
		float MotoringPowerLimit
		{
			get;
		}
		//	Float		RegenerativePowerLimit;
		float RegenerativePowerLimit
		{
			get;
		}
	}
	
	/// <summary>
	/// Amplifier ratings, produced either from a catalog number by CreateSercosAmplifier or from an
	/// existing drive object by CreateCipAmplifier. ProductCode, the voltage and current ratings
	/// and CatalogNumber have the same names and types as on IDrive.
	/// </summary>
	[Guid("89787429-B359-3CEA-9CDC-44F5A8924B93"), ComVisible(true)]
	public interface IAmplifier
{
		//	UInt16	ProductCode;
		UInt16 ProductCode
		{
			get;
		}
		//	Float		RatedVoltage;
		float RatedVoltage
		{
			get;
		}
		//	Float		RatedCurrent;
		float RatedCurrent
		{
			get;
		}
		//	Float		PeakCurrent;
		float PeakCurrent
		{
			get;
		}
		//String	CatalogNumber;
		string CatalogNumber
		{
			get;
		}
	}
	
	/// <summary>
	/// Load and transmission data returned by IMotionSystem.CreateLoad. The input and output
	/// revolution counts are separate unsigned integers, so a ratio of 3 input revolutions to 1
	/// output revolution stays exact as 3 and 1 instead of becoming a float; Lead and LoadRatio are
	/// floats.
	/// </summary>
	[Guid("1E989D35-7C13-3908-A21A-9F39BD6EFD55"), ComVisible(true)]
	public interface ILoad
{
		
		//	String	Name;
		string Name
		{
			get;
		}
		
		//	UInt32	TransmissionInputRevs;
		UInt32 TransmissionInputRevs
		{
			get;
		}
		//	UInt32	TransmissionOutputRevs;
		UInt32 TransmissionOutputRevs
		{
			get;
		}
		//	Float		Lead;
		float Lead
		{
			get;
		}
		//	Float		LoadRatio;
		float LoadRatio
		{
			get;
		}
	}

	/// <summary>
	/// Extends the factory with two create-by-revision methods. Unlike the drive chain, the
	/// additions come first and the 23 IMotionSystem members follow them with new.
	/// CreateSercosDriveByVersion therefore takes the first slot, and every restated member sits
	/// two slots later than it does in IMotionSystem.
	/// </summary>
	[Guid("2A885E40-D6D5-44d1-8197-56FC00887AE8"), ComVisible(true)]
	public interface IMotionSystem2 : IMotionSystem
	{
		/// <summary>
		/// Same as CreateSercosDrive plus a major and a minor revision byte, the same types
		/// GetDatabaseRevision returns. The drive comes back as an IUnknown pointer, which the
		/// runtime wraps and exposes as IDrive.
		/// </summary>
		void CreateSercosDriveByVersion
		(
			String					theDriveCatalogNumber,
			Byte					MajorRev,
			Byte					MinorRev,
			[Out, MarshalAs(UnmanagedType.IUnknown)] out IDrive	ppDrive
		);

		/// <summary>
		/// CreateCipDrive's argument list with the two revision bytes inserted before the out
		/// pointer. The order has to stay catalog number, drive ID, heavy-duty flag, low-voltage
		/// flag, major, minor.
		/// </summary>
		void CreateCipDriveByVersion
		(
			String					theDriveCatalogNumber,
			UInt32					theDriveID,
			bool					isHeavyDuty,
			bool					isLowVoltage,
			Byte					MajorRev,
			Byte					MinorRev,
			[Out, MarshalAs(UnmanagedType.IUnknown)] out IDrive	ppDrive
		  );

		/// <summary>
		/// The restated IMotionSystem members start here. Each is marked new and kept in
		/// IMotionSystem's order.
		/// </summary>
		new void CreateSercosDrive
		(
			String					theDriveCatalogNumber,
			[Out, MarshalAs(UnmanagedType.IUnknown)] out IDrive	ppDrive
		);

		new void CreateCipDrive
		(
			String					theDriveCatalogNumber,
			UInt32					theDriveID,
			bool					isHeavyDuty,
			bool					isLowVoltage,
			[Out, MarshalAs(UnmanagedType.IUnknown)] out IDrive	ppDrive
		);

		new void CreateSercosAmplifier
		(
			String					theAmplifierCatalogNumber,
			[Out, MarshalAs(UnmanagedType.IUnknown)] out IAmplifier	ppAmplifier
		);

		/// <summary>
		/// This creator takes an object rather than a catalog number. It receives an IDrive passed
		/// as an IUnknown pointer, so the caller needs a drive object, for example one from
		/// CreateCipDrive, before asking for its amplifier.
		/// </summary>
		new void CreateCipAmplifier
		(
			[In, MarshalAs(UnmanagedType.IUnknown)] IDrive	pDrive,
			[Out, MarshalAs(UnmanagedType.IUnknown)] out IAmplifier	ppAmplifier
		);

		new void CreateBusRegulator
		(
			String					theBusRegulatorCatalogNumber,
			[Out, MarshalAs(UnmanagedType.IUnknown)] out IBusRegulator	ppBusRegulator
		);

		new void CreateSercosMotor
		(
			String					theMotorCatalogNumber,
			[Out, MarshalAs(UnmanagedType.IUnknown)] out IMotor	ppMotor
		);

		new void CreateCipMotor
		(
			String					theMotorCatalogNumber,
			[Out, MarshalAs(UnmanagedType.IUnknown)] out IMotor	ppMotor
		);

		new void CreateFeedbackTypeByName
		(
			String					theFeedbackCatalogNumber,
			bool					isCIP,
			[Out, MarshalAs(UnmanagedType.IUnknown)] out IFeedbackType	ppFeedbackType
		);

		new void CreateFeedbackTypeByValue
		(
			UInt16					theFeedbackType,
			bool					isCIP,
			[Out, MarshalAs(UnmanagedType.IUnknown)] out IFeedbackType	ppFeedbackType
		);

		new void CreateFeedbackTypeByMotor
		(
			String					theMotorCatalogNumber,
			bool					isCIP,
			[Out, MarshalAs(UnmanagedType.IUnknown)] out IFeedbackType	ppFeedbackType
		);

		/// <summary>
		/// Writes a UInt32 interp factor through the out parameter for the given feedback catalog
		/// number and drive. CreateInterpFactorByFeedbackValue takes the numeric feedback code
		/// instead of the name, with the same drive argument.
		/// </summary>
		new void CreateInterpFactorByFeedbackName
		(
			String					theFeedbackCatalogNumber,
			[In, MarshalAs(UnmanagedType.IUnknown)] IDrive	pDrive,
			[Out] out UInt32 pInterpFactor
		);

		new void CreateInterpFactorByFeedbackValue
		(
			UInt16					theFeedbackType,
			[In, MarshalAs(UnmanagedType.IUnknown)] IDrive	pDrive,
			[Out] out UInt32	pInterpFactor
		);

		new void CreateMotorFamily
		(
			String					theMotorFamilyName,
			[Out, MarshalAs(UnmanagedType.IUnknown)] out IMotorFamily	ppMotorFamily
		);

		new void CreateLoad
		(
			String					theMotorCatalogNumber,
			[Out, MarshalAs(UnmanagedType.IUnknown)] out ILoad	ppLoad
		);

		new void CreateFeedbackTypeConverter
		(
			bool					useCipMappings,
			[Out, MarshalAs(UnmanagedType.IUnknown)] out IFeedbackTypeConverter	ppFeedbackTypeConverter
		);

		/// <summary>
		/// isLinear is marshaled as UnmanagedType.Bool, a 4-byte Win32 BOOL, while the unattributed
		/// bool parameters elsewhere use the 2-byte VARIANT_BOOL default. The attribute has to
		/// match the width the native method writes for the managed flag to read the right bytes.
		/// </summary>
		new void IsMotorTypeLinear
		(
			String					theMotorCatalogNumber,
			[Out, MarshalAs(UnmanagedType.Bool)] out bool isLinear
		);

		new void GetAllMotors
		(
			[Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
		);

		/// <summary>
		/// The IsCIP flag is also forced to a 4-byte BOOL on the way in. The isCIP flags of the
		/// CreateFeedbackType methods carry no attribute and use the default.
		/// </summary>
		new void GetAllFeedbackTypes
		(
			[In, MarshalAs(UnmanagedType.Bool)] bool IsCIP,
			[Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out String[] pFeedbackCatalogNumberList
		);

		new void GetAllMotorFamilies
		(
			[Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out String[] pMotorFamilyList
		);

		new void GetAllMotorVoltages
		(
			[Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R4)] out float[] pMotorVoltageList
		);

		/// <summary>
		/// A factory-level motor search. IDrive.GetCompatibleMotors takes no filters, but this one
		/// applies a family name, a voltage and two C-style arrays of feedback and motor type
		/// codes, and returns the matching catalog numbers in a SAFEARRAY.
		/// </summary>
		new void GetCompatibleMotors
		(
			String					theMotorFamilyName,
			float					theMotorVoltage,
			[In, MarshalAs(UnmanagedType.LPArray)] UInt16[]	pSupportedFeedbackTypes,
			[In, MarshalAs(UnmanagedType.LPArray)] UInt16[]	pSupportedMotorTypes,
			[Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
		);

		/// <summary>
		/// Two out bytes, major first and minor second. A database at revision 3.12 would set major
		/// to 3 and minor to 12, and since each part is a Byte, neither can exceed 255.
		/// </summary>
		new void GetDatabaseRevision
		(
			[Out] out Byte	major,
			[Out] out Byte	minor
		);

		/// <summary>
		/// The input is a 16-bit SERCOS feedback code, but the CIP result is written as a UInt32,
		/// so the result is not limited to the input's 16-bit range.
		/// </summary>
		new void ConvertFeedbackTypeFromSERCOSToCIP
		(
			UInt16					sercosFeedbackType,
			[Out] out UInt32 pCIPFeedbackType
		);
	}

	/// <summary>
	/// Root factory and catalog query interface. Create methods turn a catalog number, feedback
	/// code or existing drive into a wrapped native object returned through an out IUnknown
	/// pointer. GetAll methods return whole catalogs as SAFEARRAYs whose lengths come from the
	/// array bounds. The C-style comments give the corresponding native declarations.
	/// </summary>
	[Guid("4DC8E398-6A26-39BC-B26D-B2B33993D611"), ComVisible(true)]
	public interface IMotionSystem
{
	//	HRESULT	CreateSercosDrive(BSTR theDriveCatalogNumber, IDrive2 **ppDrive);
	void CreateSercosDrive
		(
		String					theDriveCatalogNumber,
		[Out, MarshalAs(UnmanagedType.IUnknown)] out IDrive	ppDrive
		);

	//	HRESULT	CreateCipDrive(BSTR theDriveCatalogNumber, UINT theDriveID, bool isHeavyDuty, bool isLowVoltage, IDrive2 **ppDrive);
	void CreateCipDrive
		(
		String					theDriveCatalogNumber,
		UInt32					theDriveID,
		bool					isHeavyDuty,
		bool					isLowVoltage,
		[Out, MarshalAs(UnmanagedType.IUnknown)] out IDrive	ppDrive
		);
		
	//	HRESULT	CreateSercosAmplifier(BSTR theAmplifierCatalogNumber, IAmplifier **ppAmplifier);
	void CreateSercosAmplifier
		(
		String					theAmplifierCatalogNumber,
		[Out, MarshalAs(UnmanagedType.IUnknown)] out IAmplifier	ppAmplifier
		);

	//	HRESULT	CreateCipAmplifier(IDrive2 *pDrive, IAmplifier **ppAmplifier);
	void CreateCipAmplifier
		(
		[In, MarshalAs(UnmanagedType.IUnknown)] IDrive	pDrive,
		[Out, MarshalAs(UnmanagedType.IUnknown)] out IAmplifier	ppAmplifier
		);

	//	HRESULT	CreateBusRegulator(BSTR theBusRegulatorCatalogNumber, IBusRegulator **ppBusRegulator);
	void CreateBusRegulator
		(
		String					theBusRegulatorCatalogNumber,
		[Out, MarshalAs(UnmanagedType.IUnknown)] out IBusRegulator	ppBusRegulator
		);

	//	HRESULT CreateSercosMotor(BSTR theMotorCatalogNumber, IMotor **ppMotor);
	void CreateSercosMotor
		(
		String					theMotorCatalogNumber,
		[Out, MarshalAs(UnmanagedType.IUnknown)] out IMotor	ppMotor
		);

	//	HRESULT	CreateCipMotor(BSTR theMotorCatalogNumber, IMotor **ppMotor);
	void CreateCipMotor
		(
		String					theMotorCatalogNumber,
		[Out, MarshalAs(UnmanagedType.IUnknown)] out IMotor	ppMotor
		);

	//	HRESULT	CreateFeedbackTypeByName(BSTR theFeedbackCatalogNumber, bool isCIP, IFeedbackType **ppFeedbackType);
	void CreateFeedbackTypeByName
		(
		String					theFeedbackCatalogNumber,
		bool					isCIP,
		[Out, MarshalAs(UnmanagedType.IUnknown)] out IFeedbackType	ppFeedbackType
		);

	//	HRESULT	CreateFeedbackTypeByValue(UINT16 theFeedbackType, bool isCIP, IFeedbackType **ppFeedbackType);
	void CreateFeedbackTypeByValue
		(
		UInt16					theFeedbackType,
		bool					isCIP,
		[Out, MarshalAs(UnmanagedType.IUnknown)] out IFeedbackType	ppFeedbackType
		);

	//	HRESULT	CreateFeedbackTypeByMotor(BSTR theMotorCatalogNumber, bool isCIP, IFeedbackType **ppFeedbackType);
	void CreateFeedbackTypeByMotor
		(
		String					theMotorCatalogNumber,
		bool					isCIP,
		[Out, MarshalAs(UnmanagedType.IUnknown)] out IFeedbackType	ppFeedbackType
		);

	//	HRESULT	CreateInterpFactorByFeedbackName(BSTR theFeedbackCatalogNumber, IDrive2 *pDrive, UINT *pInterpFactor);
	void CreateInterpFactorByFeedbackName
		(
		String					theFeedbackCatalogNumber,
		[In, MarshalAs(UnmanagedType.IUnknown)] IDrive	pDrive,
		[Out] out UInt32 pInterpFactor
		);

	//	HRESULT	CreateInterpFactorByFeedbackValue(UINT16 theFeedbackType, IDrive2 *pDrive, UINT *pInterpFactor);
	void CreateInterpFactorByFeedbackValue
		(
		UInt16					theFeedbackType,
		[In, MarshalAs(UnmanagedType.IUnknown)] IDrive	pDrive,
		[Out] out UInt32	pInterpFactor
		);

	//	HRESULT	CreateMotorFamily(BSTR theMotorFamilyName, IMotorFamily **ppMotorFamily);
	void CreateMotorFamily
		(
		String					theMotorFamilyName,
		[Out, MarshalAs(UnmanagedType.IUnknown)] out IMotorFamily	ppMotorFamily
		);

	//	HRESULT	CreateLoad(BSTR theLoadName, Ilload **ppLoad);
	void CreateLoad
		(
		String					theMotorCatalogNumber,
		[Out, MarshalAs(UnmanagedType.IUnknown)] out ILoad	ppLoad
		);

	//	HRESULT	CreateFeedbackTypeConverter(bool useCipMappings, IFeedbackTypeConverter **ppFeedbackTypeConverter);
	void CreateFeedbackTypeConverter
		(
		bool					useCipMappings,
		[Out, MarshalAs(UnmanagedType.IUnknown)] out IFeedbackTypeConverter	ppFeedbackTypeConverter
		);

	//	HRESULT	IsMotorTypeLinear(BSTR theMotorCatalogNumber, bool *isLinear);
	void IsMotorTypeLinear
		(
		String					theMotorCatalogNumber,
		[Out, MarshalAs(UnmanagedType.Bool)] out bool isLinear
		);

	//	HRESULT	GetAllMotors(BSTR **pMotorCatalogNumberList, UINT * pCount);
	void GetAllMotors
		(
		[Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
		);

	//	HRESULT	GetAllFeedbackTypes(bool IsCIP, BSTR **pFeedbackCatalogNumberList, UINT *pCount);
	void GetAllFeedbackTypes
		(
		[In, MarshalAs(UnmanagedType.Bool)] bool IsCIP,
		[Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out String[] pFeedbackCatalogNumberList
		);

	//	HRESULT	GetAllMotorFamilies(BSTR **pMotorFamilyList, UINT *pCount);
	void GetAllMotorFamilies
		(
		[Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out String[] pMotorFamilyList
		);

	//	HRESULT	GetAllMotorVoltages(float **pMotorVoltageList, UINT *pCount);
	void GetAllMotorVoltages
		(
		[Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R4)] out float[] pMotorVoltageList
		);

	//	HRESULT	GetCompatibleMotors(BSTR theMotorFamilyName, float theMotorVoltage, UINT16 *pSupportedFeedbackTypes, UINT SupportedFeedbackTypesCount, UINT16 *pSupportedMotorTypes, UINT SupportedMotorTypesCount, BSTR **pMotorCatalogNumberList, UINT *pCount);
	void GetCompatibleMotors
		(
		String					theMotorFamilyName,
		float					theMotorVoltage,
		[In, MarshalAs(UnmanagedType.LPArray)] UInt16[]	pSupportedFeedbackTypes,
		[In, MarshalAs(UnmanagedType.LPArray)] UInt16[]	pSupportedMotorTypes,
		[Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out String[] pMotorCatalogNumberList
		);

	//	HRESULT	GetDatabaseRevision(BYTE *major, BYTE *minor);
	void GetDatabaseRevision
		(
		[Out] out Byte	major,
		[Out] out Byte	minor
		);

	//	HRESULT	ConvertFeedbackTypeFromSERCOSToCIP(UINT16 sercosFeedbackType, UINT *pCIPFeedbackType);
	void ConvertFeedbackTypeFromSERCOSToCIP
		(
		UInt16					sercosFeedbackType,
		[Out] out UInt32 pCIPFeedbackType
		);
	}
	
	/// <summary>
	/// Restates the two base methods with new, in the same order, and then adds
	/// GetFeedbackExtendedName in the third slot.
	/// </summary>
	[Guid("8BCB11EA-16DF-4CBD-8B76-6938EBF44484"), ComVisible(true)]
	public interface IFeedbackTypeConverter2 :IFeedbackTypeConverter
	{
	/// <summary>
	/// Without PreserveSig, the managed return value maps to a trailing out pointer of the native
	/// method, and a failing HRESULT is thrown as an exception. The UInt16 result therefore arrives
	/// only when the native call succeeds.
	/// </summary>
	new UInt16 GetFeedbackType
		(
		String					theFeedbackTypeName
		);

	new string GetFeedbackName
		(
		UInt16					theFeedbackType
		);

	//	virtual HRESULT GetFeedbackExtendedName(UINT16 theSercosFeedbackType, BSTR* pExtendedFeedbackTypeName) = 0;
	string GetFeedbackExtendedName
		(
		UInt16					theFeedbackType
		);
	}

	/// <summary>
	/// Translates between feedback type names and UInt16 codes in both directions.
	/// IMotionSystem.CreateFeedbackTypeConverter creates it, and the useCipMappings flag is given
	/// once at creation, not on each call.
	/// </summary>
	[Guid("C88D4E55-386B-3CE9-A6E6-17B528117443"), ComVisible(true)]
	public interface IFeedbackTypeConverter
	{
	//	virtual HRESULT GetFeedbackType(BSTR theFeedbackTypeName, UINT16* pFeedbackType) = 0;
	UInt16 GetFeedbackType
		(
		String					theFeedbackTypeName
		);

	//	virtual HRESULT GetFeedbackName(UINT16 theSercosFeedbackType, BSTR* pFeedbackTypeName) = 0;
	string GetFeedbackName
		(
		UInt16					theFeedbackType
		);
	}
	
	/// <summary>
	/// Describes one feedback device. It is created by name, by numeric code or by motor through
	/// IMotionSystem's three CreateFeedbackType methods, each taking an isCIP flag.
	/// MotorFeedbackType holds a UInt16 code of the kind IDrive.GetCompatibleMotorsByFamily accepts
	/// as its feedback filter.
	/// </summary>
	[Guid("BE832CB6-FA13-38EF-A179-1E14CBF48061"), ComVisible(true)]
	public interface IFeedbackType
{
		//	UInt16	MotorFeedbackType;
		UInt16 MotorFeedbackType
		{
			get;
		}
		//	UInt16	Mode;
		UInt16 Mode
		{
			get;
		}
		//	String		CatalogNumber;
		string CatalogNumber
		{
			get;
		}
		//	Bool		SupportsRotaryConfig;
		bool SupportsRotaryConfig
		{
			get;
		}
		//	Bool		SupportsHallEffect;
		bool SupportsHallEffect
		{
			get;
		}
		//	UINT		Cycles;
		UInt32 Cycles
		{
			get;
		}
	}

	/// <summary>
	/// Read-only parameters of a rotary induction motor. The pole count is an unsigned integer and
	/// every other value is a float.
	/// </summary>
	[Guid("3891B650-0243-3CC7-B9F6-EF3DCD13339E"), ComVisible(true)]
	public interface IInductionRotaryMotor
{
		//	UInt32	Poles;
		UInt32 Poles
		{
			get;
		}
		//	Float		Inertia;
		float Inertia
		{
			get;
		}
		//	Float		Frequency;
		float Frequency
		{
			get;
		}
		//	Float		FluxCurrent;
		float FluxCurrent
		{
			get;
		}
		//	Float		StatorResistance;
		float StatorResistance
		{
			get;
		}
		//	Float		StatorLeakageReactance;
		float StatorLeakageReactance
		{
			get;
		}
		//	Float		MagnetizationReactance;
		float MagnetizationReactance
		{
			get;
		}
		//	Float		RotorResistance;
		float RotorResistance
		{
			get;
		}
		//	Float		RotorLeakageReactance;
		float RotorLeakageReactance
		{
			get;
		}
	}
	
	/// <summary>
	/// Parameters of an interior PM rotary motor. Besides scalar floats, it carries one array,
	/// LqFluxSaturation, and a FactoryAligned flag alongside CommutationOffset.
	/// </summary>
	[Guid("98A7A471-9486-40E9-B92C-77E3E61F92D3"), ComVisible(true)]
	public interface IInteriorPMRotaryMotor
	{
		//	UInt32	Poles;
		UInt32 Poles
		{
			get;
		}
		//	Float		Inertia;
		float Inertia
		{
			get;
		}
		//	Float		Resistance;
		float Resistance
		{
			get;
		}
		//	Float		LdInductance;
		float LdInductance
		{
			get;
		}
		//	Float		LqInductance;
		float LqInductance
		{
			get;
		}
		//	Float		LdFluxSaturation;
		float LdFluxSaturation
		{
			get;
		}
		//	Float[]		LqFluxSaturation;
		float[] LqFluxSaturation
		{
			// This array property has no MarshalAs, so it uses the default COM array marshaling, a
			// SAFEARRAY, and its length comes from the array itself. LdFluxSaturation above is a
			// single float, not an array.
			get;
		}
		//	Float		RatedTorque;
		float RatedTorque
		{
			get;
		}
		//	Float		TorqueConstant;
		float TorqueConstant
		{
			get;
		}
		//	Float		VoltageConstant;
		float VoltageConstant
		{
			get;
		}
		//	Bool		FactoryAligned;
		bool FactoryAligned
		{
			get;
		}
		//	float CommutationOffset;
		float CommutationOffset
		{
			get;
		}
	}
	
	/// <summary>
	/// Linear counterpart of IInductionRotaryMotor. PolePitch and MovingMass take the place of
	/// Poles and Inertia, an IntegralLimitSwitch flag is added, and the remaining seven electrical
	/// values keep the same names and float type.
	/// </summary>
	[Guid("274DB21D-9A00-3D81-9C3A-6B3E49BEC4EF"), ComVisible(true)]
	public interface IInductionLinearMotor
{
		//	Float		PolePitch;
		float PolePitch
		{
			get;
		}
		//	Float		MovingMass;
		float MovingMass
		{
			get;
		}
		//	Bool		IntegralLimitSwitch;
		bool IntegralLimitSwitch
		{
			get;
		}
		//	Float		Frequency;
		float Frequency
		{
			// From Frequency down, the members follow the same order as in IInductionRotaryMotor,
			// so the two interfaces differ only in the members above this point.
			get;
		}
		//	Float		FluxCurrent;
		float FluxCurrent
		{
			get;
		}
		//	Float		StatorResistance;
		float StatorResistance
		{
			get;
		}
		//	Float		StatorLeakageReactance;
		float StatorLeakageReactance
		{
			get;
		}
		//	Float		MagnetizationReactance;
		float MagnetizationReactance
		{
			get;
		}
		//	Float		RotorResistance;
		float RotorResistance
		{
			get;
		}
		//	Float		RotorLeakageReactance;
		float RotorLeakageReactance
		{
			get;
		}
	};
	#endregion
}
