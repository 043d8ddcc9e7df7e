-- One drive (firmware-dependent motor list), two PM rotary motors, two feedback types; a third motor
-- (T-MOTOR-N, on no drive) lacks its inertia.
INSERT INTO DatabaseInfo VALUES (2, 4, 0);
INSERT INTO Drive (ID, DriveTypeID, CatalogNo, ProductCode, ProductType, DriveId, DutyCycle, Voltage, ConverterACInputPhasing,
  ConverterACInputVoltage, PWMFrequency, HighPWMFrequency, BaseTimeConstant, PeakCurrent, RatedCurrent, RatedVoltage,
  CurrentLoopBandwidth, MaxOutputFrequency, BusOvervoltageOperationalLimit, RatedPower)
  VALUES (1, 5, 'T-DRIVE', 20, 37, 2, 0, 0, 0, 0, 4, 0, 0.1, 10, 5, 400, 1000, 500, 820, 2);
INSERT INTO Load VALUES (1, 'Direct', 1, 1, 0, 1, 0);
INSERT INTO CipFeedbackTypes VALUES (7, 'Resolver', 'Resolver Incremental'), (8, 'Encoder', 'Encoder Absolute');
INSERT INTO FeedbackType VALUES (1, 7, 17, 1, 512, -1, 0, 0), (2, 8, 18, 1, 4096, -1, -1, 0);
INSERT INTO FeedbackDevice VALUES (1, 'FB-R', 1, 512, 1, 0, 0, 0), (2, 'FB-E', 2, 4096, 4096, 0, 0, 0);
INSERT INTO FeedbackToDriveType VALUES (5, 1, 1, 0), (5, 2, 4, 0);
INSERT INTO MotorFamily VALUES (1, 'T-Family');
INSERT INTO Motor VALUES (1, 11, 111, 1, 'T-MOTOR-A', 2, 1, 0, 400, 2.5, 7, 1.5, 0, 0, 0.8, -1, 300, 0.7, 155, zeroblob(256)),
  (2, 12, 112, 1, 'T-MOTOR-B', 1, 1, 0, 400, 4.0, 11, 1.5, 0, 0, 1.2, -1, 350, 0.5, 155, zeroblob(256)),
  (3, 13, 113, 1, 'T-MOTOR-N', 2, 1, 0, 400, 3.0, 9, 1.5, 0, 0, 1.0, -1, 320, 0.6, 155, zeroblob(256));
INSERT INTO MotorToMotorFamily VALUES (1, 1), (2, 1), (3, 1);
INSERT INTO MotorToDriveType VALUES (1, 5, 2, 0), (2, 5, 6, 0);
INSERT INTO PMRotaryMotor VALUES (1, 8, 0.0002, 2.0, 5.0, 100, 100, 100, 100, 100, 100, 100, 100, 1.2, 0.5, 30, -1, 0, 5000, 6000, 0, 20000),
  (2, 8, 0.0004, 1.5, 4.0, 100, 100, 100, 100, 100, 100, 100, 100, 2.4, 0.6, 36, -1, 0, 4000, 5000, 0, 15000),
  (3, 8, NULL, 1.5, 4.0, 100, 100, 100, 100, 100, 100, 100, 100, 2.4, 0.6, 36, -1, 0, 4000, 5000, 0, 15000);
