/*
 * Exposes a COM-visible factory and query facade over a motion-component database. Most public
 * methods validate their input, then either construct a domain object (drive, amplifier, bus
 * regulator, motor, feedback type, load, motor family) or build a SQL string and read rows through
 * Query.ExecuteReadTransaction. Most Ex methods forward to a typed sibling and hand the result
 * back as object, so validation and failures come from one typed implementation. Motor creation
 * first asks AMotor for the motor type, then picks a concrete motor class together with a SERCOS
 * or CIP feedback strategy and a scaling strategy. Read callbacks store values in locals that are
 * copied to the out parameters after the read returns, and MotorFamily loads its name the same way
 * and fails construction when no row comes back.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using Queries = System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MotionDatabaseInterface
{
	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM clients reach this
	/// object only through the listed interfaces, and the first one listed becomes the default
	/// interface. The ProgId and Guid are what registered clients use to activate the class, so
	/// changing either value breaks existing registrations.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ProgId("MotionDatabaseInterface.MotionSystem")]
	[System.Runtime.InteropServices.Guid("48D14B6A-0ECB-32EA-BE6C-6EEE2EE8754A")]
	public class MotionSystem : IMotionSystem8, IMotionSystem7, IMotionSystem6, IMotionSystem5, IMotionSystem4, IMotionSystem3, IMotionSystem2, IMotionSystem, IMotionSystemLegacy2, IMotionSystemLegacy
	{
		/// <summary>
		/// Doubles every single quote so the value stays inside one quoted SQL literal: "a'b"
		/// becomes "a''b" and closes the literal only at the surrounding quote. A null input
		/// returns null. It is applied only to text placed between single quotes; numbers and table
		/// names reach the SQL by other means.
		/// </summary>
		internal static string EscapeSqlText(string text)
		{
			return text == null ? null : text.Replace("'", "''");
		}

		/// <summary>
		/// Builds the feedback type directly rather than forwarding to CreateFeedbackTypeByValue.
		/// The third constructor argument is true here, while CreateFeedbackTypeByValue passes
		/// false, so the two paths do not produce identical objects.
		/// </summary>
		public void CreateExtFeedbackTypeByValueEx(
			[System.Runtime.InteropServices.In] UInt16 theFeedbackType,
			[System.Runtime.InteropServices.In] bool isCIP,
			[System.Runtime.InteropServices.Out] out object ppFeedbackType)
		{
			IFeedbackType feedbackType = null;
			feedbackType = new FeedbackType(theFeedbackType, isCIP, true);
			ppFeedbackType = feedbackType;
		}

		/// <summary>
		/// Validates the catalog number, resolves the motor through CreateCipMotor, then wraps it
		/// in a FeedbackType with the third argument true. Any motor-type failure from
		/// CreateCipMotor surfaces before a FeedbackType is created. CreateFeedbackTypeByMotor
		/// follows the same steps but passes false.
		/// </summary>
		public void CreateExtFeedbackTypeByMotorEx(
			[System.Runtime.InteropServices.In] string theMotorCatalogNumber,
			[System.Runtime.InteropServices.In] bool isCIP,
			[System.Runtime.InteropServices.Out] out object ppFeedbackType)
		{
			IFeedbackType feedbackType = null;

			InputValidator.ValidateText(theMotorCatalogNumber);

			IMotor motor = null;
			this.CreateCipMotor(theMotorCatalogNumber, out motor);

			feedbackType = new FeedbackType(motor, isCIP, true) as IFeedbackType;

			ppFeedbackType = feedbackType;
		}

		/// <summary>
		/// FeedbackTypeConverter is returned here as IFeedbackTypeConverter2 and by
		/// CreateFeedbackTypeConverter as IFeedbackTypeConverter, so one class serves both
		/// interface versions and changes to it affect both.
		/// </summary>
		public void CreateExtFeedbackTypeConverter(
			[System.Runtime.InteropServices.In] bool useCipMappings,
			[System.Runtime.InteropServices.Out] out IFeedbackTypeConverter2 ppFeedbackTypeConverter)
		{
			ppFeedbackTypeConverter = new FeedbackTypeConverter(useCipMappings);
		}

		/// <summary>
		/// Late-bound variant: gets the IFeedbackTypeConverter2 from the typed method and returns
		/// it as object.
		/// </summary>
		public void CreateExtFeedbackTypeConverterEx(
			[System.Runtime.InteropServices.In] bool useCipMappings,
			[System.Runtime.InteropServices.Out] out object ppFeedbackTypeConverter)
		{
			IFeedbackTypeConverter2 converter = null;
			this.CreateExtFeedbackTypeConverter(useCipMappings, out converter);
			ppFeedbackTypeConverter = converter;
		}

		/// <summary>
		/// The drive reference is checked with ValidateReference before the Converter is built from
		/// it.
		/// </summary>
		public void CreateCipConverter(
			[System.Runtime.InteropServices.In] IDrive pDrive,
			[System.Runtime.InteropServices.Out] out IConverter ppConverter)
		{
			InputValidator.ValidateReference(pDrive);
			ppConverter = new Converter(pDrive);
		}

		/// <summary>
		/// Forwards to CreateCipConverter, so the same drive validation applies.
		/// </summary>
		public void CreateCipConverterEx(
			[System.Runtime.InteropServices.In] IDrive pDrive,
			[System.Runtime.InteropServices.Out] out object ppConverter)
		{
			IConverter converter = null;
			this.CreateCipConverter(pDrive, out converter);
			ppConverter = converter;
		}

		/// <summary>
		/// Returns distinct motor catalog numbers matching up to four filters joined by
		/// SQLHelper.ANDList: family name, rated voltage, supported feedback types paired with
		/// minimum SIL values, and motor types. The feedback codes are always read through
		/// CipFeedbackTypeStrategy. Rows are gathered in a list and copied to the out array after
		/// the read finishes.
		/// </summary>
		public void GetCompatibleMotorsEx(
			[System.Runtime.InteropServices.In] string theMotorFamilyName,
			[System.Runtime.InteropServices.In] float theMotorVoltage,
			[System.Runtime.InteropServices.In] UInt16[] pSupportedFeedbackTypes,
			[System.Runtime.InteropServices.In] UInt16[] pMinimumSupportedFeedbackSIL,
			[System.Runtime.InteropServices.In] UInt16[] pSupportedMotorTypes,
			[System.Runtime.InteropServices.Out] out string[] pMotorCatalogNumberList)
		{
			AFeedbackTypeStrategy strategy = new CipFeedbackTypeStrategy();

			// An empty family name yields an empty clause; otherwise the escaped name is compared
			// for equality inside a quoted literal.
			string familyClause = (theMotorFamilyName.Length == 0 ? "" : " (MotorFamily.Name = '" + EscapeSqlText(theMotorFamilyName) + "') ");
			// A voltage of exactly 0 yields an empty clause; any other value is passed to
			// SQLHelper.EmitBetween for the Motor.RatedVoltage column.
			string voltageClause = (theMotorVoltage == 0 ? "" : SQLHelper.EmitBetween("Motor.RatedVoltage", theMotorVoltage));
			// The feedback type array and the SIL array are given to the helper together, along
			// with the strategy that maps the codes.
			string feedbackClause = SQLHelper.ORListOfFeedbackTypesANDSILRating(pSupportedFeedbackTypes, pMinimumSupportedFeedbackSIL, strategy);
			string motorTypeClause = SQLHelper.ORListOfMotorTypes(pSupportedMotorTypes);

			// Clauses go to ANDList in the order family, voltage, feedback, motor type; the empty
			// ones from the two tests above are included in that array.
			string whereClause = SQLHelper.ANDList(new string[] { familyClause, voltageClause, feedbackClause, motorTypeClause });

			StringBuilder SB1 = new StringBuilder();
			// The joins link each motor to its families and to the type of its feedback device. A
			// motor in several families produces several joined rows, and DISTINCT reduces them to
			// one catalog number.
			SB1.Append(" SELECT DISTINCT Motor.CatalogNumber ");
			SB1.Append(" FROM ((((Motor INNER JOIN ");
			SB1.Append(" MotorToMotorFamily ON MotorToMotorFamily.MotorID = Motor.ID) INNER JOIN ");
			SB1.Append(" MotorFamily ON MotorFamily.ID = MotorToMotorFamily.MotorFamilyID) INNER JOIN ");
			SB1.Append(" FeedbackDevice ON FeedbackDevice.ID = Motor.FeedbackDeviceID) INNER JOIN ");
			SB1.Append(" FeedbackType ON FeedbackType.ID = FeedbackDevice.FeedbackTypeID) ");
			// The WHERE keyword is written unconditionally and followed by whatever ANDList
			// returns.
			SB1.Append("WHERE " + whereClause);

			string query = SB1.ToString();
			Queries.List<string> motors = new Queries.List<string>();
			// The callback reads reader[0] before its first Read call, so it relies on the reader
			// already sitting on the first row when invoked; the do-while then advances until Read
			// returns false.
			Query.ExecuteReadTransaction(query, delegate(IDataReader reader)
			{
				do
				{
					motors.Add(Convert.ToString(reader[0]));
				}
				while (reader.Read() == true);
			});
			// Results pass through a local list because an out parameter cannot be used inside an
			// anonymous method.
			pMotorCatalogNumberList = motors.ToArray();
		}

		/// <summary>
		/// Passes every extended attribute to Drive unchanged; each doesSupport flag travels next
		/// to the value it belongs to, in the same argument order that CreateCipDriveByVersion
		/// fills with fixed values.
		/// </summary>
		public void CreateCipDriveByVersionWithExtendedAttributesEx(
			[System.Runtime.InteropServices.In] string theDriveCatalogNumber, [System.Runtime.InteropServices.In] UInt32 theDriveID,
			[System.Runtime.InteropServices.In] Byte theDutySelect, [System.Runtime.InteropServices.In] Byte theBusVoltageSelect,
			[System.Runtime.InteropServices.In] bool doesSupportConverterACInputPhasing, [System.Runtime.InteropServices.In] Byte theConverterACInputPhasing,
			[System.Runtime.InteropServices.In] bool doesSupportConverterACInputVoltage, [System.Runtime.InteropServices.In] UInt16 theConverterACInputVoltage,
			[System.Runtime.InteropServices.In] bool doesSupportPWMFrequency, [System.Runtime.InteropServices.In] UInt16 thePWMFrequency,
			[System.Runtime.InteropServices.In] System.Byte MajorRev,
			[System.Runtime.InteropServices.In] System.Byte MinorRev,
			[System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface), System.Runtime.InteropServices.Out]out object ppDrive)
		{
			InputValidator.ValidateText(theDriveCatalogNumber);
			ppDrive = new Drive(theDriveCatalogNumber, theDriveID, theDutySelect, theBusVoltageSelect, doesSupportConverterACInputPhasing, theConverterACInputPhasing, doesSupportConverterACInputVoltage, theConverterACInputVoltage, doesSupportPWMFrequency, thePWMFrequency, MajorRev, MinorRev);
		}

		/// <summary>
		/// Reads the HasBeenModified column of DatabaseInfo. The result is staged in tempModified
		/// because out parameters cannot be captured by an anonymous method, and isModified stays
		/// false unless the callback runs.
		/// </summary>
		public void HasDatabaseBeenModified(
			[System.Runtime.InteropServices.Out] out bool isModified)
		{
			isModified = false;

			StringBuilder SB = new StringBuilder();
			SB.Append(" SELECT HasBeenModified ");
			SB.Append("  FROM DatabaseInfo ");

			string query = SB.ToString();
			bool tempModified = false;
			Query.ExecuteReadTransaction(query, delegate(IDataReader reader)
			{
				// The callback makes no Read call, so only the row the reader is on when invoked
				// is used.
				tempModified = Convert.ToBoolean(reader["HasBeenModified"]);
			});
			isModified = tempModified;
		}


		/// <summary>
		/// Looks up the FixedResolution flag for one named SERCOS feedback type. The name is
		/// validated, then escaped into a quoted literal; isFixed stays false unless the callback
		/// sets it.
		/// </summary>
		public void IsSERCOSFeedbackTypeResolutionFixed(
			[System.Runtime.InteropServices.In] string theSercosFeedbackType,
			[System.Runtime.InteropServices.Out] out bool isFixed)
		{
			isFixed = false;

			InputValidator.ValidateText(theSercosFeedbackType);

			StringBuilder SB = new StringBuilder();
			SB.Append(" SELECT FixedResolution ");
			SB.Append(" FROM SercosFeedbackTypes ");
			SB.Append(" WHERE (Name = '" + EscapeSqlText(theSercosFeedbackType) + "')");
			string query = SB.ToString();
			bool tempFixed = false;
			Query.ExecuteReadTransaction(query, delegate(IDataReader reader)
			{
				tempFixed = Convert.ToBoolean(reader["FixedResolution"]);
			});
			isFixed = tempFixed;
		}

		/// <summary>
		/// Late-bound wrapper: forwards to the typed overload and returns the IDrive as object;
		/// validation and exceptions all come from the typed method.
		/// </summary>
		public void CreateSercosDriveByVersionEx(
			[System.Runtime.InteropServices.In] string theDriveCatalogNumber,
			[System.Runtime.InteropServices.In] System.Byte MajorRev,
			[System.Runtime.InteropServices.In] System.Byte MinorRev,
			[System.Runtime.InteropServices.Out] out object ppDrive)
		{
			IDrive drive = null;
			this.CreateSercosDriveByVersion(theDriveCatalogNumber, MajorRev, MinorRev, out drive);
			ppDrive = drive;
		}

		/// <summary>
		/// Forwards to CreateCipDriveByVersion, where the two bools are turned into the byte
		/// selectors Drive expects.
		/// </summary>
		public void CreateCipDriveByVersionEx(
			[System.Runtime.InteropServices.In] string theDriveCatalogNumber,
			[System.Runtime.InteropServices.In] System.UInt32 theDriveID,
			[System.Runtime.InteropServices.In] bool isHeavyDuty,
			[System.Runtime.InteropServices.In] bool isLowVoltage,
			[System.Runtime.InteropServices.In] System.Byte MajorRev,
			[System.Runtime.InteropServices.In] System.Byte MinorRev,
			[System.Runtime.InteropServices.Out] out object ppDrive)
		{
			IDrive drive = null;
			this.CreateCipDriveByVersion(theDriveCatalogNumber, theDriveID, isHeavyDuty, isLowVoltage, MajorRev, MinorRev, out drive);
			ppDrive = drive;
		}

		/// <summary>
		/// Forwards to CreateSercosDrive, which supplies revision 0.0.
		/// </summary>
		public void CreateSercosDriveEx(
		   [System.Runtime.InteropServices.In] string theDriveCatalogNumber,
		   [System.Runtime.InteropServices.Out] out object ppDrive)
		{
			IDrive drive = null;
			this.CreateSercosDrive(theDriveCatalogNumber, out drive);
			ppDrive = drive;
		}

		/// <summary>
		/// Forwards to CreateCipDrive, which supplies revision 0.0 and no extended attributes.
		/// </summary>
		public void CreateCipDriveEx(
		   [System.Runtime.InteropServices.In] string theDriveCatalogNumber,
		   [System.Runtime.InteropServices.In] System.UInt32 theDriveID,
		   [System.Runtime.InteropServices.In] bool isHeavyDuty,
		   [System.Runtime.InteropServices.In] bool isLowVoltage,
		   [System.Runtime.InteropServices.Out] out object ppDrive)
		{
			IDrive drive = null;
			this.CreateCipDrive(theDriveCatalogNumber, theDriveID, isHeavyDuty, isLowVoltage, out drive);
			ppDrive = drive;
		}

		/// <summary>
		/// Forwards to the catalog-number overload of CreateSercosAmplifier.
		/// </summary>
		public void CreateSercosAmplifierEx(
		  [System.Runtime.InteropServices.In] string theAmplifierCatalogNumber,
		  [System.Runtime.InteropServices.Out] out object ppAmplifier)
		{
			IAmplifier amplifier = null;
			this.CreateSercosAmplifier(theAmplifierCatalogNumber, out amplifier);
			ppAmplifier = amplifier;
		}

		/// <summary>
		/// Forwards to CreateCipAmplifier, which validates the drive reference.
		/// </summary>
		public void CreateCipAmplifierEx(
		  [System.Runtime.InteropServices.In] IDrive pDrive,
		  [System.Runtime.InteropServices.Out] out object ppAmplifier)
		{
			IAmplifier amplifier = null;
			this.CreateCipAmplifier(pDrive, out amplifier);
			ppAmplifier = amplifier;
		}

		public void CreateBusRegulatorEx(
			[System.Runtime.InteropServices.In] string theBusRegulatorCatalogNumber,
			[System.Runtime.InteropServices.Out] out object ppBusRegulator)
		{
			IBusRegulator busRegulator = null;
			this.CreateBusRegulator(theBusRegulatorCatalogNumber, out busRegulator);
			ppBusRegulator = busRegulator;
		}

		/// <summary>
		/// Forwards to the catalog-number overload of CreateSercosMotor; the UInt32 overload is
		/// reached through the other CreateSercosMotorEx.
		/// </summary>
		public void CreateSercosMotorEx(
			[System.Runtime.InteropServices.In] string theMotorCatalogNumber,
			[System.Runtime.InteropServices.Out] out object ppMotor)
		{
			IMotor motor = null;
			this.CreateSercosMotor(theMotorCatalogNumber, out motor);
			ppMotor = motor;
		}

		/// <summary>
		/// Forwards to CreateCipMotor, so the CIP strategies and its exceptions apply.
		/// </summary>
		public void CreateCipMotorEx(
			[System.Runtime.InteropServices.In] string theMotorCatalogNumber,
			[System.Runtime.InteropServices.Out] out object ppMotor)
		{
			IMotor motor = null;
			this.CreateCipMotor(theMotorCatalogNumber, out motor);
			ppMotor = motor;
		}

		/// <summary>
		/// Forwards to CreateFeedbackTypeByName, passing isCIP through unchanged.
		/// </summary>
		public void CreateFeedbackTypeByNameEx(
			[System.Runtime.InteropServices.In] string theFeedbackCatalogNumber,
			[System.Runtime.InteropServices.In] bool isCIP,
			[System.Runtime.InteropServices.Out] out object ppFeedbackType)
		{
			IFeedbackType feedbackType = null;
			this.CreateFeedbackTypeByName(theFeedbackCatalogNumber, isCIP, out feedbackType);
			ppFeedbackType = feedbackType;
		}

		public void CreateFeedbackTypeByValueEx(
			[System.Runtime.InteropServices.In] UInt16 theFeedbackType,
			[System.Runtime.InteropServices.In] bool isCIP,
			[System.Runtime.InteropServices.Out] out object ppFeedbackType)
		{
			IFeedbackType feedbackType = null;
			this.CreateFeedbackTypeByValue(theFeedbackType, isCIP, out feedbackType);
			ppFeedbackType = feedbackType;
		}

		/// <summary>
		/// Forwards to CreateFeedbackTypeByMotor; compare CreateExtFeedbackTypeByMotorEx, which
		/// builds the result with a different third argument.
		/// </summary>
		public void CreateFeedbackTypeByMotorEx(
			[System.Runtime.InteropServices.In] string theMotorCatalogNumber,
			[System.Runtime.InteropServices.In] bool isCIP,
			[System.Runtime.InteropServices.Out] out object ppFeedbackType)
		{
			IFeedbackType feedbackType = null;
			this.CreateFeedbackTypeByMotor(theMotorCatalogNumber, isCIP, out feedbackType);
			ppFeedbackType = feedbackType;
		}

		public void CreateMotorFamilyEx(
			[System.Runtime.InteropServices.In] string theMotorFamilyName,
			[System.Runtime.InteropServices.Out] out object ppMotorFamily)
		{
			IMotorFamily motorFamily = null;
			this.CreateMotorFamily(theMotorFamilyName, out motorFamily);
			ppMotorFamily = motorFamily;
		}

		public void CreateLoadEx(
		   [System.Runtime.InteropServices.In] string theMotorCatalogNumber,
		   [System.Runtime.InteropServices.Out] out object ppLoad)
		{
			ILoad load = null;
			this.CreateLoad(theMotorCatalogNumber, out load);
			ppLoad = load;
		}

		/// <summary>
		/// Returns the IFeedbackTypeConverter view; CreateExtFeedbackTypeConverterEx returns the
		/// IFeedbackTypeConverter2 view of the same class.
		/// </summary>
		public void CreateFeedbackTypeConverterEx(
			[System.Runtime.InteropServices.In] bool useCipMappings,
			[System.Runtime.InteropServices.Out] out object ppFeedbackTypeConverter)
		{
			IFeedbackTypeConverter converter = null;
			this.CreateFeedbackTypeConverter(useCipMappings, out converter);
			ppFeedbackTypeConverter = converter;
		}

		/// <summary>
		/// SERCOS drives are built from the catalog number and revision only, through the
		/// three-argument Drive constructor.
		/// </summary>
		public void CreateSercosDriveByVersion(
			[System.Runtime.InteropServices.In] string theDriveCatalogNumber,
			[System.Runtime.InteropServices.In] System.Byte MajorRev,
			[System.Runtime.InteropServices.In] System.Byte MinorRev,
			[System.Runtime.InteropServices.Out] out IDrive ppDrive)
		{
			InputValidator.ValidateText(theDriveCatalogNumber);
			ppDrive = new Drive(theDriveCatalogNumber, MajorRev, MinorRev);
		}

		/// <summary>
		/// Builds a CIP drive with only duty and bus voltage chosen by the caller; the extended
		/// attributes are switched off.
		/// </summary>
		public void CreateCipDriveByVersion(
			[System.Runtime.InteropServices.In] string theDriveCatalogNumber,
			[System.Runtime.InteropServices.In] System.UInt32 theDriveID,
			  [System.Runtime.InteropServices.In] bool isHeavyDuty,
			  [System.Runtime.InteropServices.In] bool isLowVoltage,
			[System.Runtime.InteropServices.In] System.Byte MajorRev,
			[System.Runtime.InteropServices.In] System.Byte MinorRev,
			[System.Runtime.InteropServices.Out] out IDrive ppDrive)
		{
			InputValidator.ValidateText(theDriveCatalogNumber);

			// Maps the flags to byte selectors: isHeavyDuty true gives duty 1, false gives 0, and
			// isLowVoltage maps to busvoltage the same way.
			Byte duty = (Byte)(isHeavyDuty == true ? 1 : 0);
			Byte busvoltage = (Byte)(isLowVoltage == true ? 1 : 0);
			// Converter AC phasing, converter AC voltage and PWM frequency are each passed as
			// false with a value of 0.
			ppDrive = new Drive(theDriveCatalogNumber, theDriveID, duty, busvoltage, false, 0, false, 0, false, 0, MajorRev, MinorRev);
		}

		public void CreateSercosDrive(
		   [System.Runtime.InteropServices.In] string theDriveCatalogNumber,
		   [System.Runtime.InteropServices.Out] out IDrive ppDrive)
		{
			InputValidator.ValidateText(theDriveCatalogNumber);
			// With no version given, revision 0.0 is passed.
			ppDrive = new Drive(theDriveCatalogNumber, (Byte)0, (Byte)0);
		}

		public void CreateCipDrive(
		   [System.Runtime.InteropServices.In] string theDriveCatalogNumber,
		   [System.Runtime.InteropServices.In] System.UInt32 theDriveID,
		   [System.Runtime.InteropServices.In] bool isHeavyDuty,
		   [System.Runtime.InteropServices.In] bool isLowVoltage,
		   [System.Runtime.InteropServices.Out] out IDrive ppDrive)
		{
			// Same as CreateCipDriveByVersion except that MajorRev and MinorRev are both 0.
			InputValidator.ValidateText(theDriveCatalogNumber);

			Byte duty = (Byte)(isHeavyDuty == true ? 1 : 0);
			Byte busvoltage = (Byte)(isLowVoltage == true ? 1 : 0);
			ppDrive = new Drive(theDriveCatalogNumber, theDriveID, duty, busvoltage, false, 0, false, 0, false, 0, 0, 0);
		}

		public void CreateSercosAmplifier(
		  [System.Runtime.InteropServices.In] string theAmplifierCatalogNumber,
		  [System.Runtime.InteropServices.Out] out IAmplifier ppAmplifier)
		{
			// The SERCOS amplifier is looked up by catalog number, while the CIP amplifier is
			// derived from a drive.
			InputValidator.ValidateText(theAmplifierCatalogNumber);
			ppAmplifier = new Amplifier(theAmplifierCatalogNumber);
		}

		public void CreateCipAmplifier(
		  [System.Runtime.InteropServices.In] IDrive pDrive,
		  [System.Runtime.InteropServices.Out] out IAmplifier ppAmplifier)
		{
			// CIP amplifiers are built from an existing drive, so the reference must be non-null.
			InputValidator.ValidateReference(pDrive);
			ppAmplifier = new Amplifier(pDrive);
		}

		public void CreateBusRegulator(
			[System.Runtime.InteropServices.In] string theBusRegulatorCatalogNumber,
			[System.Runtime.InteropServices.Out] out IBusRegulator ppBusRegulator)
		{
			InputValidator.ValidateText(theBusRegulatorCatalogNumber);
			ppBusRegulator = new BusRegulator(theBusRegulatorCatalogNumber);
		}

		/// <summary>
		/// Creates a SERCOS motor: the catalog number is mapped to a motor type, then the switch
		/// picks the concrete class. Every case uses SercosFeedbackTypeStrategy;
		/// GearRatioScalingStrategy (built from the same catalog number) goes with the rotary types
		/// and PM_LINEAR_SECTION and PM_LINEAR_MOVER, and NoScalingStrategy with PM_LINEAR and
		/// INDUCTION_LINEAR.
		/// </summary>
		public void CreateSercosMotor(
			[System.Runtime.InteropServices.In] string theMotorCatalogNumber,
			[System.Runtime.InteropServices.Out] out IMotor ppMotor)
		{
			InputValidator.ValidateText(theMotorCatalogNumber);
			ppMotor = null;
			MotorTypeEnum motorType = MotorTypeEnum.UNDEFINED;

			// Only an InvalidOperationException from the type lookup is wrapped in
			// ObjectCreationFailedException; other exception types propagate unchanged.
			try
			{
				motorType = AMotor.GetMotorType(theMotorCatalogNumber);
			}
			catch (InvalidOperationException e)
			{
				throw new ObjectCreationFailedException("An Input argument was not valid.", e);
			}

			// A type with no matching case leaves ppMotor null without throwing. UNDEFINED throws
			// InvalidOperationException, and because that happens outside the try it is not
			// wrapped.
			switch (motorType)
			{
				case MotorTypeEnum.PM_ROTARY:
					{
						ppMotor = new PMRotaryMotor(theMotorCatalogNumber, new SercosFeedbackTypeStrategy(), new GearRatioScalingStrategy(theMotorCatalogNumber));
						break;
					}

				case MotorTypeEnum.PM_LINEAR:
					{
						ppMotor = new PMLinearMotor(theMotorCatalogNumber, new SercosFeedbackTypeStrategy(), new NoScalingStrategy());
						break;
					}

				case MotorTypeEnum.INDUCTION_ROTARY:
					{
						ppMotor = new InductionRotaryMotor(theMotorCatalogNumber, new SercosFeedbackTypeStrategy(), new GearRatioScalingStrategy(theMotorCatalogNumber));
						break;
					}

				case MotorTypeEnum.INDUCTION_LINEAR:
					{
						ppMotor = new InductionLinearMotor(theMotorCatalogNumber, new SercosFeedbackTypeStrategy(), new NoScalingStrategy());
						break;
					}

				case MotorTypeEnum.INTERIOR_PM_ROTARY:
					{
						ppMotor = new InteriorPMRotaryMotor(theMotorCatalogNumber, new SercosFeedbackTypeStrategy(), new GearRatioScalingStrategy(theMotorCatalogNumber));
						break;
					}

				case MotorTypeEnum.PM_LINEAR_SECTION:
					{
						ppMotor = new PMLinearSectionMotor(theMotorCatalogNumber, new SercosFeedbackTypeStrategy(), new GearRatioScalingStrategy(theMotorCatalogNumber));
						break;
					}

				case MotorTypeEnum.PM_LINEAR_MOVER:
					{
						ppMotor = new PMLinearMoverMotor(theMotorCatalogNumber, new SercosFeedbackTypeStrategy(), new GearRatioScalingStrategy(theMotorCatalogNumber));
						break;
					}

				case MotorTypeEnum.UNDEFINED:
					{
						throw new InvalidOperationException("The Motor Type doesn't match the Motor or Attributes class being created.");
					}
			}
		}

		/// <summary>
		/// Creates a CIP motor with the same type lookup and exception handling as
		/// CreateSercosMotor, but every case uses CipFeedbackTypeStrategy with NoScalingStrategy,
		/// so no CIP motor gets gear-ratio scaling.
		/// </summary>
		public void CreateCipMotor(
			[System.Runtime.InteropServices.In] string theMotorCatalogNumber,
			[System.Runtime.InteropServices.Out] out IMotor ppMotor)
		{
			InputValidator.ValidateText(theMotorCatalogNumber);
			ppMotor = null;
			MotorTypeEnum motorType = MotorTypeEnum.UNDEFINED;

			try
			{
				motorType = AMotor.GetMotorType(theMotorCatalogNumber);
			}
			catch (InvalidOperationException e)
			{
				throw new ObjectCreationFailedException("An Input argument was not valid.", e);
			}

			switch (motorType)
			{
				case MotorTypeEnum.PM_ROTARY:
					{
						ppMotor = new PMRotaryMotor(theMotorCatalogNumber, new CipFeedbackTypeStrategy(), new NoScalingStrategy());
						break;
					}

				case MotorTypeEnum.PM_LINEAR:
					{
						ppMotor = new PMLinearMotor(theMotorCatalogNumber, new CipFeedbackTypeStrategy(), new NoScalingStrategy());
						break;
					}

				case MotorTypeEnum.INDUCTION_ROTARY:
					{
						ppMotor = new InductionRotaryMotor(theMotorCatalogNumber, new CipFeedbackTypeStrategy(), new NoScalingStrategy());
						break;
					}

				case MotorTypeEnum.INDUCTION_LINEAR:
					{
						ppMotor = new InductionLinearMotor(theMotorCatalogNumber, new CipFeedbackTypeStrategy(), new NoScalingStrategy());
						break;
					}

				case MotorTypeEnum.INTERIOR_PM_ROTARY:
					{
						ppMotor = new InteriorPMRotaryMotor(theMotorCatalogNumber, new CipFeedbackTypeStrategy(), new NoScalingStrategy());
						break;
					}

				case MotorTypeEnum.PM_LINEAR_SECTION:
					{
						ppMotor = new PMLinearSectionMotor(theMotorCatalogNumber, new CipFeedbackTypeStrategy(), new NoScalingStrategy());
						break;
					}

				case MotorTypeEnum.PM_LINEAR_MOVER:
					{
						ppMotor = new PMLinearMoverMotor(theMotorCatalogNumber, new CipFeedbackTypeStrategy(), new NoScalingStrategy());
						break;
					}

				case MotorTypeEnum.UNDEFINED:
					{
						throw new InvalidOperationException("The Motor Type doesn't match the Motor or Attributes class being created.");
					}
			}
		}

		public void CreateFeedbackTypeByName(
			[System.Runtime.InteropServices.In] string theFeedbackCatalogNumber,
			[System.Runtime.InteropServices.In] bool isCIP,
			[System.Runtime.InteropServices.Out] out IFeedbackType ppFeedbackType)
		{
			InputValidator.ValidateText(theFeedbackCatalogNumber);
			ppFeedbackType = new FeedbackType(theFeedbackCatalogNumber, isCIP);
		}

		/// <summary>
		/// No validation is needed because the feedback value is a UInt16; the third argument false
		/// matches CreateFeedbackTypeByName's path rather than the Ext one.
		/// </summary>
		public void CreateFeedbackTypeByValue(
			[System.Runtime.InteropServices.In] UInt16 theFeedbackType,
			[System.Runtime.InteropServices.In] bool isCIP,
			[System.Runtime.InteropServices.Out] out IFeedbackType ppFeedbackType)
		{
			ppFeedbackType = new FeedbackType(theFeedbackType, isCIP, false);
		}

		/// <summary>
		/// The motor is created first, so an unknown catalog number fails there with
		/// ObjectCreationFailedException or InvalidOperationException before any FeedbackType
		/// exists.
		/// </summary>
		public void CreateFeedbackTypeByMotor(
			[System.Runtime.InteropServices.In] string theMotorCatalogNumber,
			[System.Runtime.InteropServices.In] bool isCIP,
			[System.Runtime.InteropServices.Out] out IFeedbackType ppFeedbackType)
		{
			InputValidator.ValidateText(theMotorCatalogNumber);

			IMotor motor = null;
			this.CreateCipMotor(theMotorCatalogNumber, out motor);

			ppFeedbackType = new FeedbackType(motor, isCIP, false) as IFeedbackType;
		}

		/// <summary>
		/// Both inputs are validated first. The drive is cast with as Drive, so an IDrive
		/// implemented by another class arrives at GetInterpolationFactor as null.
		/// </summary>
		public void CreateInterpFactorByFeedbackName(
			[System.Runtime.InteropServices.In] string theFeedbackCatalogNumber,
			[System.Runtime.InteropServices.In] IDrive pDrive,
			[System.Runtime.InteropServices.Out] out UInt32 pInterpFactor)
		{
			InputValidator.ValidateText(theFeedbackCatalogNumber);
			InputValidator.ValidateReference(pDrive);

			pInterpFactor = FeedbackType.GetInterpolationFactor(theFeedbackCatalogNumber, pDrive as Drive);
		}

		/// <summary>
		/// Only the drive needs validating, since the feedback type is a number; the same as Drive
		/// cast applies.
		/// </summary>
		public void CreateInterpFactorByFeedbackValue(
			[System.Runtime.InteropServices.In] UInt16 theFeedbackType,
			[System.Runtime.InteropServices.In] IDrive pDrive,
			[System.Runtime.InteropServices.Out] out UInt32 pInterpFactor)
		{
			InputValidator.ValidateReference(pDrive);

			pInterpFactor = FeedbackType.GetInterpolationFactor(theFeedbackType, pDrive as Drive);
		}

		public void CreateMotorFamily(
			[System.Runtime.InteropServices.In] string theMotorFamilyName,
			[System.Runtime.InteropServices.Out] out IMotorFamily ppMotorFamily)
		{
			InputValidator.ValidateText(theMotorFamilyName);
			ppMotorFamily = new MotorFamily(theMotorFamilyName);
		}

		public void CreateLoad(
		   [System.Runtime.InteropServices.In] string theMotorCatalogNumber,
		   [System.Runtime.InteropServices.Out] out ILoad ppLoad)
		{
			// The load is keyed by the motor catalog number, validated as text first.
			InputValidator.ValidateText(theMotorCatalogNumber);
			ppLoad = new Load(theMotorCatalogNumber);
		}

		public void CreateFeedbackTypeConverter(
			[System.Runtime.InteropServices.In] bool useCipMappings,
			[System.Runtime.InteropServices.Out] out IFeedbackTypeConverter ppFeedbackTypeConverter)
		{
			ppFeedbackTypeConverter = new FeedbackTypeConverter(useCipMappings);
		}

		/// <summary>
		/// isLinear is true only for INDUCTION_LINEAR and PM_LINEAR; every other type, including
		/// PM_LINEAR_SECTION and PM_LINEAR_MOVER, gives false. Exceptions from GetMotorType are not
		/// wrapped here, unlike in motor creation.
		/// </summary>
		public void IsMotorTypeLinear(
			[In] string theMotorCatalogNumber,
			[Out] out bool isLinear)
		{

			InputValidator.ValidateText(theMotorCatalogNumber);

			MotorTypeEnum motorType = AMotor.GetMotorType(theMotorCatalogNumber);

			isLinear = motorType == MotorTypeEnum.INDUCTION_LINEAR ||
				motorType == MotorTypeEnum.PM_LINEAR;
		}

		/// <summary>
		/// Lists every distinct catalog number in the Motor table with no filter, using the same
		/// first-row-then-Read loop.
		/// </summary>
		public void GetAllMotors(
			 [Out] out string[] pMotorCatalogNumberList)
		{
			StringBuilder SB1 = new StringBuilder();
			SB1.Append("SELECT DISTINCT Motor.CatalogNumber FROM Motor ");

			string query = SB1.ToString();
			Queries.List<string> strings = new Queries.List<string>();
			Query.ExecuteReadTransaction(query, delegate(IDataReader reader)
			{
				do
				{
					strings.Add(Convert.ToString(reader[0]));
				}
				while (reader.Read() == true);
			});
			pMotorCatalogNumberList = strings.ToArray();
		}

		public void GetAllFeedbackTypes(
			[In] bool IsCIP,
			[Out] out string[] pFeedbackCatalogNumberList)
		{
			// The table name comes from a fixed pair chosen by IsCIP, so only those two literals
			// are concatenated into the SQL text.
			string tableName = (IsCIP == true ? "CipFeedbackTypes" : "SercosFeedbackTypes");
			StringBuilder SB1 = new StringBuilder();
			SB1.Append("SELECT DISTINCT " + tableName + ".Name ");
			SB1.Append("FROM " + tableName + " ");

			string query = SB1.ToString();
			Queries.List<string> strings = new Queries.List<string>();
			Query.ExecuteReadTransaction(query, delegate(IDataReader reader)
			{
				do
				{
					strings.Add(Convert.ToString(reader[0]));
				}
				while (reader.Read() == true);
			});
			pFeedbackCatalogNumberList = strings.ToArray();
		}

		public void GetAllMotorFamilies(
			[Out] out string[] pMotorFamilyCatalogNumberList)
		{
			// Lists the distinct family names, which are the values CreateMotorFamily and the
			// family filter of GetCompatibleMotors accept.
			StringBuilder SB1 = new StringBuilder();
			SB1.Append("SELECT DISTINCT MotorFamily.Name ");
			SB1.Append("FROM MotorFamily ");

			string query = SB1.ToString();
			Queries.List<string> strings = new Queries.List<string>();
			Query.ExecuteReadTransaction(query, delegate(IDataReader reader)
			{
				do
				{
					strings.Add(Convert.ToString(reader[0]));
				}
				while (reader.Read() == true);
			});
			pMotorFamilyCatalogNumberList = strings.ToArray();
		}

		public void GetAllMotorVoltages(
			[Out] out float[] pMotorVoltageList)
		{
			// Distinct rated voltages, converted to float; these are the values a caller can pass
			// to GetCompatibleMotors.
			StringBuilder SB1 = new StringBuilder();
			SB1.Append("SELECT DISTINCT Motor.RatedVoltage FROM Motor ");

			string query = SB1.ToString();
			Queries.List<float> voltages = new Queries.List<float>();
			Query.ExecuteReadTransaction(query, delegate(IDataReader reader)
			{
				do
				{
					voltages.Add(Convert.ToSingle(reader[0]));
				}
				while (reader.Read() == true);
			});
			pMotorVoltageList = voltages.ToArray();
		}

		/// <summary>
		/// Same query as GetCompatibleMotorsEx but without the SIL array, so the feedback clause
		/// comes from ORListOfFeedbackTypes and only checks feedback types.
		/// </summary>
		public void GetCompatibleMotors(
			[In] string theMotorFamilyName,
			[In] float theMotorVoltage,
			 [In] UInt16[] pSupportedFeedbackTypes,
			 [In] UInt16[] pSupportedMotorTypes,
			  [Out] out string[] pMotorCatalogNumberList)
		{
			AFeedbackTypeStrategy strategy = new CipFeedbackTypeStrategy();

			string familyClause = (theMotorFamilyName.Length == 0 ? "" : " (MotorFamily.Name = '" + EscapeSqlText(theMotorFamilyName) + "') ");
			string voltageClause = (theMotorVoltage == 0 ? "" : SQLHelper.EmitBetween("Motor.RatedVoltage", theMotorVoltage));
			string feedbackClause = SQLHelper.ORListOfFeedbackTypes(pSupportedFeedbackTypes, strategy);
			string motorTypeClause = SQLHelper.ORListOfMotorTypes(pSupportedMotorTypes);

			string whereClause = SQLHelper.ANDList(new string[] { familyClause, voltageClause, feedbackClause, motorTypeClause });

			StringBuilder SB1 = new StringBuilder();
			SB1.Append(" SELECT DISTINCT Motor.CatalogNumber ");
            SB1.Append(" FROM ((((Motor INNER JOIN ");
			SB1.Append(" MotorToMotorFamily ON MotorToMotorFamily.MotorID = Motor.ID) INNER JOIN ");
			SB1.Append(" MotorFamily ON MotorFamily.ID = MotorToMotorFamily.MotorFamilyID) INNER JOIN ");
			SB1.Append(" FeedbackDevice ON FeedbackDevice.ID = Motor.FeedbackDeviceID) INNER JOIN ");
			SB1.Append(" FeedbackType ON FeedbackType.ID = FeedbackDevice.FeedbackTypeID) ");
			SB1.Append("WHERE " + whereClause);

			string query = SB1.ToString();
			Queries.List<string> motors = new Queries.List<string>();
			Query.ExecuteReadTransaction(query, delegate(IDataReader reader)
			{
				do
				{
					motors.Add(Convert.ToString(reader[0]));
				}
				while (reader.Read() == true);
			});
			pMotorCatalogNumberList = motors.ToArray();
		}

		/// <summary>
		/// Reads MajorRev and MinorRev from DatabaseInfo. Both values are staged in locals so the
		/// out parameters are assigned together after the read; they stay 0 unless the callback
		/// runs.
		/// </summary>
		public void GetDatabaseRevision(
			[Out] out Byte major,
			[Out] out Byte minor)
		{
			major = 0;
			minor = 0;

			StringBuilder SB = new StringBuilder();
			SB.Append(" SELECT MajorRev, MinorRev ");
			SB.Append(" FROM DatabaseInfo ");

			string query = SB.ToString();
			Byte tempMajor = 0;
			Byte tempMinor = 0;
			Query.ExecuteReadTransaction(query, delegate(IDataReader reader)
			{
				tempMajor = Convert.ToByte(reader["MajorRev"]);
				tempMinor = Convert.ToByte(reader["MinorRev"]);
			});

			// Update the outputs in a "transactional manner" - that is, everything or nothing
			major = tempMajor;
			minor = tempMinor;
		}

		/// <summary>
		/// Maps a SERCOS feedback code to its CIP ID through the FeedbackType table; the result
		/// stays 0 unless the callback sets it.
		/// </summary>
		public void ConvertFeedbackTypeFromSERCOSToCIP(
			[In] UInt16 sercosFeedbackType,
			[Out] out UInt32 pCIPFeedbackType)
		{
			pCIPFeedbackType = 0;

			StringBuilder SB = new StringBuilder();
			SB.Append(" SELECT CipID ");
			SB.Append(" FROM FeedbackType ");
			// The UInt16 is formatted as plain decimal digits, so it needs no quoting or escaping:
			// a code of 12 gives "WHERE SercosID = 12".
			SB.Append(" WHERE SercosID = " + String.Format("{0}", sercosFeedbackType) + " ");

			string query = SB.ToString();
			UInt32 cipFeedbackType = 0;
			Query.ExecuteReadTransaction(query, delegate(IDataReader reader)
			{
				cipFeedbackType = Convert.ToUInt32(reader["CipID"]);
			});

			// Update the outputs in a "transactional manner" - that is, everything or nothing
			pCIPFeedbackType = cipFeedbackType;
		}


		/// <summary>
		/// Numeric overload: forwards to the product-code form of CreateSercosDriveByVersion and
		/// returns the drive as object.
		/// </summary>
		public void CreateSercosDriveByVersionEx(
		   [System.Runtime.InteropServices.In] System.UInt16 theDriveProductCode,
		   [System.Runtime.InteropServices.In] System.Byte MajorRev,
		   [System.Runtime.InteropServices.In] System.Byte MinorRev,
		   [System.Runtime.InteropServices.Out] out object ppDrive)
		{
			IDrive drive = null;
			this.CreateSercosDriveByVersion(theDriveProductCode, MajorRev, MinorRev, out drive);
			ppDrive = drive;
		}

		/// <summary>
		/// Forwards to CreateAmplifier, which looks the amplifier up by numeric ID.
		/// </summary>
		public void CreateAmplifierEx(
		   [System.Runtime.InteropServices.In] System.UInt16 theAmplifierID,
		   [System.Runtime.InteropServices.Out] out object ppAmplifier)
		{
			IAmplifier amplifier = null;
			this.CreateAmplifier(theAmplifierID, out amplifier);
			ppAmplifier = amplifier;
		}

		/// <summary>
		/// Numeric overload of CreateBusRegulatorEx; no text validation applies.
		/// </summary>
		public void CreateBusRegulatorEx(
			[System.Runtime.InteropServices.In] UInt16 theBusRegulatorID,
			[System.Runtime.InteropServices.Out] out object ppBusRegulator)
		{
			IBusRegulator busRegulator = null;
			this.CreateBusRegulator(theBusRegulatorID, out busRegulator);
			ppBusRegulator = busRegulator;
		}

		/// <summary>
		/// Forwards to the ID-based CreateSercosMotor, which looks up the catalog number itself.
		/// </summary>
		public void CreateSercosMotorEx(
			[System.Runtime.InteropServices.In] System.UInt32 theMotorID,
			[System.Runtime.InteropServices.Out] out object ppMotor)
		{
			IMotor motor = null;
			this.CreateSercosMotor(theMotorID, out motor);
			ppMotor = motor;
		}

		public void CreateSercosDriveByVersion(
		   [System.Runtime.InteropServices.In] System.UInt16 theDriveProductCode,
		   [System.Runtime.InteropServices.In] System.Byte MajorRev,
		   [System.Runtime.InteropServices.In] System.Byte MinorRev,
		   [System.Runtime.InteropServices.Out] out IDrive ppDrive)
		{
			// The drive is built from the product code through the one-argument Drive constructor.
			ppDrive = new Drive(theDriveProductCode);
		}

		public void CreateAmplifier(
		   [System.Runtime.InteropServices.In] System.UInt16 theAmplifierID,
		   [System.Runtime.InteropServices.Out] out IAmplifier ppAmplifier)
		{
			ppAmplifier = new Amplifier(theAmplifierID);
		}

		public void CreateBusRegulator(
			[System.Runtime.InteropServices.In] UInt16 theBusRegulatorID,
			[System.Runtime.InteropServices.Out] out IBusRegulator ppBusRegulator)
		{
			ppBusRegulator = new BusRegulator(theBusRegulatorID);
		}

		/// <summary>
		/// Resolves the motor type and catalog number together from the numeric ID, then follows
		/// the same SERCOS dispatch as the catalog-number overload, using the fetched catalog
		/// number for both the motor and its GearRatioScalingStrategy.
		/// </summary>
		public void CreateSercosMotor(
			[System.Runtime.InteropServices.In] System.UInt32 theMotorID,
			[System.Runtime.InteropServices.Out] out IMotor ppMotor)
		{
			ppMotor = null;

			string catalogNumber = null;
			MotorTypeEnum motorType = MotorTypeEnum.UNDEFINED;

			try
			{
				// The catalog number is valid only if this call completes; a failure is wrapped in
				// ObjectCreationFailedException the same way as in the catalog-number overload.
				AMotor.GetMotorTypeAndCatalogNumber(theMotorID, out motorType, out catalogNumber);
			}
			catch (InvalidOperationException e)
			{
				throw new ObjectCreationFailedException("An Input argument was not valid.", e);
			}

			switch (motorType)
			{
				case MotorTypeEnum.PM_ROTARY:
					{
						ppMotor = new PMRotaryMotor(catalogNumber, new SercosFeedbackTypeStrategy(), new GearRatioScalingStrategy(catalogNumber));
						break;
					}

				case MotorTypeEnum.PM_LINEAR:
					{
						ppMotor = new PMLinearMotor(catalogNumber, new SercosFeedbackTypeStrategy(), new NoScalingStrategy());
						break;
					}

				case MotorTypeEnum.INDUCTION_ROTARY:
					{
						ppMotor = new InductionRotaryMotor(catalogNumber, new SercosFeedbackTypeStrategy(), new GearRatioScalingStrategy(catalogNumber));
						break;
					}

				case MotorTypeEnum.INDUCTION_LINEAR:
					{
						ppMotor = new InductionLinearMotor(catalogNumber, new SercosFeedbackTypeStrategy(), new NoScalingStrategy());
						break;
					}

				case MotorTypeEnum.INTERIOR_PM_ROTARY:
					{
						ppMotor = new InteriorPMRotaryMotor(catalogNumber, new SercosFeedbackTypeStrategy(), new GearRatioScalingStrategy(catalogNumber));
						break;
					}

				case MotorTypeEnum.PM_LINEAR_SECTION:
					{
						ppMotor = new PMLinearSectionMotor(catalogNumber, new SercosFeedbackTypeStrategy(), new GearRatioScalingStrategy(catalogNumber));
						break;
					}

				case MotorTypeEnum.PM_LINEAR_MOVER:
					{
						ppMotor = new PMLinearMoverMotor(catalogNumber, new SercosFeedbackTypeStrategy(), new GearRatioScalingStrategy(catalogNumber));
						break;
					}

				// UNDEFINED is rejected outside the try, so it surfaces as a plain
				// InvalidOperationException rather than ObjectCreationFailedException.
				case MotorTypeEnum.UNDEFINED:
					{
						throw new InvalidOperationException("The Motor Type doesn't match the Motor or Attributes class being created.");
					}
			}
		}
	}

	/// <summary>
	/// Holds a motor family name loaded from the database; an instance exists only if a row
	/// matching the requested name was found.
	/// </summary>
	internal class MotorFamily : IMotorFamily
	{
		private string _Name;

		/// <summary>
		/// Runs the query and copies the first column of the current row into _Name. Conversion
		/// failures of the three listed kinds become ObjectCreationFailedException, and a false
		/// return from ExecuteReadTransaction, which this code treats as no rows, also throws.
		/// </summary>
		private void InitMembers(
			[System.Diagnostics.CodeAnalysis.SuppressMessage(
				"Microsoft.Naming",
				"CA1720:IdentifiersShouldNotContainTypeNames",
				MessageId = "string")]
			string queryText)
		{
			InputValidator.ValidateText(queryText);

			bool found = Query.ExecuteReadTransaction(queryText, delegate(IDataReader reader)
			{
				try
				{
					_Name = Convert.ToString(reader[0]);
				}
				catch (Exception e) when (e is InvalidDataException || e is InvalidCastException || e is FormatException)
				{
					throw new ObjectCreationFailedException(String.Format("{0} constructor query results were different from what was expected", "MotorFamily"), e);
				}
			});
			if (!found)
			{
				throw new ObjectCreationFailedException(String.Format("{0} constructor got empty results from database", "MotorFamily"));
			}
		}

		/// <summary>
		/// Builds an exact-match query on the escaped name; InitMembers then runs it and fails
		/// construction if nothing comes back.
		/// </summary>
		public MotorFamily(string motorFamilyName)
		{
			InputValidator.ValidateText(motorFamilyName);

			StringBuilder SB = new StringBuilder();
			SB.Append(" SELECT Name ");
			SB.Append(" FROM MotorFamily ");
			SB.Append(" WHERE (Name = '" + MotionSystem.EscapeSqlText(motorFamilyName) + "')");
			string sql = SB.ToString();

			InitMembers(sql);
		}

		/// <summary>
		/// Returns the name as stored in the database row, not the string passed to the
		/// constructor.
		/// </summary>
		public string Name
		{
			get
			{
				return _Name;
			}
		}
	}
}
