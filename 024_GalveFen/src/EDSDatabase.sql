-- Schema of an EDS database: the tables and columns that the SQL in DBAccess, EdsDatabaseAccess and
-- EdsDatabaseMerge reads and writes. A new database is an empty file in which each statement runs
-- through DBAccess.CreateTable, then CommitTransaction. Column order matters: [EDSInfo] is read by
-- position (0 EDSASAKey ... 18 Ports, 19 SHA256, 20-22 HART strings, 23-24 revision adjustments).
CREATE TABLE [EDSInfo] (EDSASAKey nvarchar(16) PRIMARY KEY NOT NULL, VendorName nvarchar(500), ProductName nvarchar(500), DefaultIcon nvarchar(500), NoIconSpecified int, EDSFileName nvarchar(260), FileVersion int, DNetApplet nvarchar(500), TopologyChassis nvarchar(500), TopologyDevice nvarchar(500), TopologyCatalog nvarchar(500), MajorVersion int, MinorVersion int, UseThisMinorVersion int, AlphaVersion int, Slots nvarchar(500), ImplementedCategories nvarchar(500), DNetVersions nvarchar(500), Ports nvarchar(500), SHA256 nvarchar(48) DEFAULT NULL, HARTManufacturerName nvarchar(500) DEFAULT NULL, HARTPrivateLabelName nvarchar(500) DEFAULT NULL, HARTProductTypeString nvarchar(500) DEFAULT NULL, ElectKeyMajRevAdjustment int DEFAULT 0, ElectKeyMinRevAdjustment int DEFAULT 0);
CREATE TABLE [CategoryItem] (CategoryItemID INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, CLSID nvarchar(38), Name nvarchar(500));
CREATE TABLE [DNetVersionItem] (DNetVersionItemID INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, Version nvarchar(50), Applet nvarchar(500));
CREATE TABLE [PortItem] (PortItemID INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, CLSID nvarchar(38), Name nvarchar(500));
CREATE TABLE [ExternalID] (ID INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, Name nvarchar(500) UNIQUE, Data nvarchar(500), DuplicateExtIDSupported tinyint DEFAULT 0);
CREATE TABLE [ClassMapping] (Name nvarchar(500), Data nvarchar(500));
CREATE TABLE [ProductLocalName] (ID INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, EDSASAKey nvarchar(16), Language nvarchar(50), ProductName nvarchar(500));
CREATE TABLE [EDSDBVersion] (Version nvarchar(50), DateTime datetime, Product nvarchar(500));
CREATE TABLE [VendorID] (ID int PRIMARY KEY NOT NULL, VendorName nvarchar(500), IsPredefined tinyint);
CREATE TABLE [ProductType] (ID INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, VendorID int, ProdType int, ProdTypeStr nvarchar(500), IsPredefined tinyint);
