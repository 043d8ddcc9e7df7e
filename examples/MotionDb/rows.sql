-- Example rows: one drive, three motors (two rotary, one linear), three feedback types.
INSERT INTO DatabaseInfo VALUES (3, 7, 0);
INSERT INTO DriveType VALUES (1);
INSERT INTO Drive (ID, DriveTypeID, CatalogNo, ProductCode, ProductType, DriveId, DutyCycle, Voltage, ConverterACInputPhasing,
  ConverterACInputVoltage, PWMFrequency, HighPWMFrequency, BaseTimeConstant, PeakCurrent, RatedCurrent, RatedVoltage,
  CurrentLoopBandwidth, MaxOutputFrequency, BusOvervoltageOperationalLimit, RatedPower)
  VALUES (1, 1, 'DRV-100', 10, 37, 1, 0, 0, 0, 0, 4, 0, 0.1, 12, 6, 400, 1000, 500, 820, 2.5);
INSERT INTO Load VALUES (1, 'Direct', 1, 1, 0, 1, 0);
INSERT INTO CipFeedbackTypes VALUES (1, 'Sin/Cos', 'Sin/Cos Absolute'), (2, 'Digital AqB', 'Digital AqB Incremental'),
  (3, 'Magnetic Scale', 'Magnetic Scale Absolute');
INSERT INTO SercosFeedbackTypes VALUES (11, 'SC', 0), (12, 'AQB', 0), (13, 'MAG', -1);
-- FeedbackType: ID, CipID, SercosID, Mode, Cycles, RotarySupport, LinearSupport, HallSupport
INSERT INTO FeedbackType VALUES (1, 1, 11, 1, 1024, -1, 0, 0), (2, 2, 12, 2, 2048, -1, -1, 0), (3, 3, 13, 1, 4096, 0, -1, 0);
-- FeedbackDevice: ID, Name, FeedbackTypeID, SingleTurnResolution, MultiTurnResolution, DeviceLength, SILRating, SafetySingleTurnResolution
INSERT INTO FeedbackDevice VALUES (1, 'FB-SC', 1, 1024, 4096, 0, 0, 0), (2, 'FB-AQB', 2, 2048, 1, 0, 2, 0), (3, 'FB-MAG', 3, 4096, 1, 1.5, 0, 0);
INSERT INTO FeedbackToDriveType VALUES (1, 1, 1, 0), (1, 2, 1, 0), (1, 3, 1, 0);
INSERT INTO FeedbackToDriveTypeAux VALUES (1, 2, 1, 0);
INSERT INTO MotorFamily VALUES (1, 'R-Series'), (2, 'L-Series');
-- Motor: ID, MotorID, OldFormatMotorID, MotorTypeID (1 PM rotary, 3 PM linear), CatalogNumber, FeedbackDeviceID, LoadID,
-- LoadTypeID, RatedVoltage, RatedCurrent, PeakCurrent, OverloadLimit, MotorUnits, MotorPolarity, RatedPower,
-- IntegralThermostat, Cthwa, Rthwa, MtrMaxWindingTemp, BlobData
INSERT INTO Motor VALUES (1, 101, 1001, 1, 'MTR-R200', 1, 1, 0, 400, 3.1, 9, 1.5, 0, 0, 1.1, -1, 400, 0.6, 155, zeroblob(256)),
  (2, 102, 1002, 3, 'MTR-L300', 3, 1, 1, 400, 4.2, 12, 1.5, 1, 0, 1.4, -1, 300, 0.8, 130, zeroblob(256)),
  (3, 103, 1003, 1, 'MTR-R500', 2, 1, 0, 230, 7.5, 20, 1.5, 0, 0, 2.0, -1, 500, 0.4, 155, zeroblob(256));
INSERT INTO MotorToMotorFamily VALUES (1, 1), (2, 2), (3, 1);
-- MTR-R500 needs drive firmware 9 or later.
INSERT INTO MotorToDriveType VALUES (1, 1, 1, 0), (2, 1, 1, 0), (3, 1, 9, 0);
INSERT INTO MotorFamilyToDriveType VALUES (1, 1, 1, 0), (2, 1, 1, 0);
-- PMRotaryMotor: MotorID, PolesPerRev, Inertia, Resistance, Inductance, FluxSaturation1-8, RatedTorque, TorqueConstant,
-- VoltageConstant, FactoryAligned, CommutationOffset, RatedVelocity, MaxVelocity, DampCoefficient, Acceleration
INSERT INTO PMRotaryMotor VALUES (1, 8, 0.00012, 2.4, 6.1, 100, 100, 100, 100, 98, 95, 90, 85, 1.6, 0.52, 33, -1, 0, 5000, 6000, 0, 20000),
  (3, 10, 0.0009, 0.8, 3.3, 100, 100, 99, 97, 94, 90, 86, 80, 4.8, 0.64, 41, -1, 0, 3000, 4000, 0, 15000);
-- PMLinearMotor: MotorID, PolePitch, MovingMass, Resistance, Inductance, FluxSaturation1-8, RatedForce, ForceConstant,
-- VoltageConstant, FactoryAligned, CommutationOffset, RatedVelocity, MaxVelocity, DampCoefficient, Acceleration
INSERT INTO PMLinearMotor VALUES (2, 0.032, 1.8, 5.2, 12.5, 100, 100, 100, 98, 96, 92, 88, 84, 180, 43, 26, 0, 0, 5, 8, 0, 50);
