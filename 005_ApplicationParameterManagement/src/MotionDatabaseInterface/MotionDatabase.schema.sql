-- Tables and columns of MotionDatabase.mdb that the SQL of MotionDatabaseInterface reads.
-- Yes/No columns hold -1 (true) or 0 (false), as the queries compare them with -1.
CREATE TABLE DatabaseInfo (MajorRev INTEGER, MinorRev INTEGER, HasBeenModified INTEGER);
CREATE TABLE DriveType (ID INTEGER PRIMARY KEY);
CREATE TABLE MotorType (ID INTEGER PRIMARY KEY);
CREATE TABLE Drive (ID INTEGER PRIMARY KEY, DriveTypeID INTEGER, CatalogNo TEXT, ProductCode INTEGER, ProductType INTEGER,
  DriveId INTEGER, DutyCycle INTEGER, Voltage INTEGER, ConverterACInputPhasing INTEGER, ConverterACInputVoltage INTEGER,
  PWMFrequency INTEGER, HighPWMFrequency INTEGER, BaseTimeConstant REAL, PeakCurrent REAL, RatedCurrent REAL, RatedVoltage REAL,
  CurrentLoopBandwidth REAL, MaxOutputFrequency REAL, BusOvervoltageOperationalLimit REAL, RatedPower REAL);
CREATE TABLE Amplifier (ID INTEGER PRIMARY KEY, CatalogNo TEXT, ProductCode INTEGER, RatedCurrent REAL, PeakCurrent REAL);
CREATE TABLE AmpToDrive (AmplifierID INTEGER, DriveID INTEGER);
CREATE TABLE Shunt (ID INTEGER PRIMARY KEY, ShuntID INTEGER, CatalogNo TEXT, RatedPower REAL);
CREATE TABLE ShuntToDrive (ShuntID INTEGER, DriveID INTEGER);
CREATE TABLE Converter (DriveID INTEGER, DCBusCapacitance REAL, MotoringPowerLimit REAL, RegenerativePowerLimit REAL);
CREATE TABLE Load (ID INTEGER PRIMARY KEY, Name TEXT, TransmissionInputRevs INTEGER, TransmissionOutputRevs INTEGER, Lead REAL,
  LoadRatio REAL, IntegralLimitSwitch INTEGER);
CREATE TABLE CipFeedbackTypes (ID INTEGER PRIMARY KEY, Name TEXT, ExtendedName TEXT);
CREATE TABLE CipFeedbackTypesExt (ID INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE SercosFeedbackTypes (ID INTEGER PRIMARY KEY, Name TEXT, FixedResolution INTEGER);
CREATE TABLE FeedbackType (ID INTEGER PRIMARY KEY, CipID INTEGER, SercosID INTEGER, Mode INTEGER, Cycles INTEGER,
  RotarySupport INTEGER, LinearSupport INTEGER, HallSupport INTEGER);
CREATE TABLE FeedbackDevice (ID INTEGER PRIMARY KEY, Name TEXT, FeedbackTypeID INTEGER, SingleTurnResolution INTEGER,
  MultiTurnResolution INTEGER, DeviceLength REAL, SILRating INTEGER, SafetySingleTurnResolution INTEGER);
CREATE TABLE FeedbackToDriveType (DriveTypeID INTEGER, FeedbackTypeID INTEGER, FirmwareMajorRev INTEGER, FirmwareMinorRev INTEGER);
CREATE TABLE FeedbackToDriveTypeAux (DriveTypeID INTEGER, FeedbackTypeID INTEGER, FirmwareMajorRev INTEGER, FirmwareMinorRev INTEGER);
CREATE TABLE Interpolation (FeedbackTypeID INTEGER, DriveTypeID INTEGER, InterpolationFactor INTEGER);
CREATE TABLE Motor (ID INTEGER PRIMARY KEY, MotorID INTEGER, OldFormatMotorID INTEGER, MotorTypeID INTEGER, CatalogNumber TEXT,
  FeedbackDeviceID INTEGER, LoadID INTEGER, LoadTypeID INTEGER, RatedVoltage REAL, RatedCurrent REAL, PeakCurrent REAL,
  OverloadLimit REAL, MotorUnits INTEGER, MotorPolarity INTEGER, RatedPower REAL, IntegralThermostat INTEGER, Cthwa REAL,
  Rthwa REAL, MtrMaxWindingTemp REAL, BlobData BLOB);
CREATE TABLE MotorFamily (ID INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE MotorToMotorFamily (MotorID INTEGER, MotorFamilyID INTEGER);
CREATE TABLE MotorToDriveType (MotorID INTEGER, DriveTypeID INTEGER, FirmwareMajorRev INTEGER, FirmwareMinorRev INTEGER);
CREATE TABLE MotorFamilyToDriveType (MotorFamilyID INTEGER, DriveTypeID INTEGER, FirmwareMajorRev INTEGER, FirmwareMinorRev INTEGER);
CREATE TABLE SectionMotorToMoverMotor (SectionMotorID INTEGER, MoverMotorID INTEGER);
CREATE TABLE PMRotaryMotor (MotorID INTEGER, PolesPerRev INTEGER, Inertia REAL, Resistance REAL, Inductance REAL,
  FluxSaturation1 REAL, FluxSaturation2 REAL, FluxSaturation3 REAL, FluxSaturation4 REAL, FluxSaturation5 REAL,
  FluxSaturation6 REAL, FluxSaturation7 REAL, FluxSaturation8 REAL, RatedTorque REAL, TorqueConstant REAL,
  VoltageConstant REAL, FactoryAligned INTEGER, CommutationOffset REAL,
  RatedVelocity REAL, MaxVelocity REAL, DampCoefficient REAL, Acceleration REAL);
CREATE TABLE IPMRotaryMotor (MotorID INTEGER, PolesPerRev INTEGER, Inertia REAL, Resistance REAL, LqInductance REAL,
  LdInductance REAL, LqFluxSaturation1 REAL, LqFluxSaturation2 REAL, LqFluxSaturation3 REAL, LqFluxSaturation4 REAL,
  LqFluxSaturation5 REAL, LqFluxSaturation6 REAL, LqFluxSaturation7 REAL, LqFluxSaturation8 REAL, LdFluxSaturation REAL,
  RatedTorque REAL, TorqueConstant REAL, VoltageConstant REAL, FactoryAligned INTEGER, CommutationOffset REAL,
  RatedVelocity REAL, MaxVelocity REAL, DampCoefficient REAL, Acceleration REAL);
CREATE TABLE InductionRotaryMotor (MotorID INTEGER, PolesPerRev INTEGER, Inertia REAL, Frequency REAL, FluxCurrent REAL,
  StatorResistance REAL, StatorLeakageReactance REAL, MagnetizationReactance REAL, RotorResistance REAL,
  RotorLeakageReactance REAL, RatedTorque REAL, TorqueConstant REAL,
  RatedVelocity REAL, MaxVelocity REAL, DampCoefficient REAL, Acceleration REAL);
CREATE TABLE PMLinearMotor (MotorID INTEGER, PolePitch REAL, MovingMass REAL, Resistance REAL, Inductance REAL,
  FluxSaturation1 REAL, FluxSaturation2 REAL, FluxSaturation3 REAL, FluxSaturation4 REAL, FluxSaturation5 REAL,
  FluxSaturation6 REAL, FluxSaturation7 REAL, FluxSaturation8 REAL, RatedForce REAL, ForceConstant REAL,
  VoltageConstant REAL, FactoryAligned INTEGER, CommutationOffset REAL,
  RatedVelocity REAL, MaxVelocity REAL, DampCoefficient REAL, Acceleration REAL);
CREATE TABLE PMLinearMoverMotor (MotorID INTEGER, PolePitch REAL, MovingMass REAL, CenterOfMassOffset REAL,
  TrackMoverLength REAL, FluxSaturation1 REAL, FluxSaturation2 REAL, FluxSaturation3 REAL, FluxSaturation4 REAL,
  FluxSaturation5 REAL, FluxSaturation6 REAL, FluxSaturation7 REAL, FluxSaturation8 REAL, RatedForce REAL,
  ForceConstant REAL, VoltageConstant REAL, RatedVelocity REAL, MaxVelocity REAL, DampCoefficient REAL, Acceleration REAL);
CREATE TABLE PMLinearSectionMotor (MotorID INTEGER, Resistance REAL, Inductance REAL);
CREATE TABLE InductionLinearMotor (MotorID INTEGER, PolePitch REAL, MovingMass REAL, Frequency REAL, FluxCurrent REAL,
  StatorResistance REAL, StatorLeakageReactance REAL, MagnetizationReactance REAL, RotorResistance REAL,
  RotorLeakageReactance REAL, RatedForce REAL, ForceConstant REAL,
  RatedVelocity REAL, MaxVelocity REAL, DampCoefficient REAL, Acceleration REAL);
