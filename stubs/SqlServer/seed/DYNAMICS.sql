-- GP seed for the SQL Server stand-in: system database DYNAMICS (two companies: TWO and THREE).
-- Applied once, when the stand-in first creates the database. Column names and types are GP's
-- (char(n) strings, tinyint booleans, numeric(19,5) amounts, numeric(19,7) rates).

-- Company master (the columns the library and the add-in read, of GP's many)
CREATE TABLE SY01500 (
	CMPANYID smallint NOT NULL,
	CMPNYNAM char(65) NOT NULL,
	INTERID char(5) NOT NULL,
	LOCATNID char(15) NOT NULL,
	ADRCNTCT char(61) NOT NULL,
	ADDRESS1 char(61) NOT NULL,
	ADDRESS2 char(61) NOT NULL,
	ADDRESS3 char(61) NOT NULL,
	CITY char(35) NOT NULL,
	COUNTY char(61) NOT NULL,
	STATE char(29) NOT NULL,
	ZIPCODE char(11) NOT NULL,
	COUNTRY char(61) NOT NULL,
	PHONE1 char(21) NOT NULL,
	PHONE2 char(21) NOT NULL,
	PHONE3 char(21) NOT NULL,
	FAXNUMBR char(21) NOT NULL,
	DEX_ROW_ID int IDENTITY(1,1) NOT NULL
)
GO

INSERT INTO SY01500 (CMPANYID, CMPNYNAM, INTERID, LOCATNID, ADRCNTCT, ADDRESS1, ADDRESS2, ADDRESS3, CITY, COUNTY, STATE, ZIPCODE, COUNTRY, PHONE1, PHONE2, PHONE3, FAXNUMBR) VALUES
(1, 'Fabrikam, Inc.', 'TWO', 'PRIMARY', 'Sandy Mills', '4277 West Oak Parkway', '', '', 'Chicago', 'Cook', 'IL', '60601-4277', 'USA', '31255501010000', '', '', '31255501020000'),
(2, 'Three Rivers Supply', 'THREE', 'PRIMARY', 'Tom Rivers', '12 River Road', '', '', 'Pittsburgh', 'Allegheny', 'PA', '15222-0012', 'USA', '41255500120000', '', '', '')
GO

-- Users master (the columns the add-in reads, of GP's many)
CREATE TABLE SY01400 (
	USERID char(15) NOT NULL,
	USERNAME char(31) NOT NULL,
	UserStatus smallint NOT NULL,
	ADObjectGuid char(37) NOT NULL,
	DEX_ROW_ID int IDENTITY(1,1) NOT NULL
)
GO

INSERT INTO SY01400 (USERID, USERNAME, UserStatus, ADObjectGuid) VALUES
('sa', 'System Administrator', 1, ''),
('DYNSA', 'Dynamics Administrator', 1, ''),
('janedoe', 'Jane Doe', 1, '9C4F5DB1-6E70-4182-8D43-5E6F708192A3')
GO

-- Currency setup (McCurrencySetp)
CREATE TABLE MC40200 (
	CURNCYID char(15) NOT NULL,
	CRNCYDSC char(31) NOT NULL,
	CURRNIDX smallint NOT NULL,
	CURLNGID smallint NOT NULL,
	CRNCYSYM char(3) NOT NULL,
	CNYSYMAR_1 smallint NOT NULL,
	CNYSYMAR_2 smallint NOT NULL,
	CNYSYMAR_3 smallint NOT NULL,
	CYSYMPLC smallint NOT NULL,
	CURTEXT_1 char(25) NOT NULL,
	CURTEXT_2 char(25) NOT NULL,
	CURTEXT_3 char(25) NOT NULL,
	DECPLCUR smallint NOT NULL,
	DECSYMBL smallint NOT NULL,
	ISOCURRC char(3) NOT NULL,
	INCLSPAC tinyint NOT NULL,
	NEGSYMBL smallint NOT NULL,
	NGSMAMPC smallint NOT NULL,
	NEGSMPLC smallint NOT NULL,
	NOTEINDX numeric(19,5) NOT NULL,
	THOUSSYM smallint NOT NULL,
	DEX_ROW_ID int IDENTITY(1,1) NOT NULL
)
GO

INSERT INTO MC40200 (CURNCYID, CRNCYDSC, CURRNIDX, CURLNGID, CRNCYSYM, CNYSYMAR_1, CNYSYMAR_2, CNYSYMAR_3, CYSYMPLC, CURTEXT_1, CURTEXT_2, CURTEXT_3, DECPLCUR, DECSYMBL, ISOCURRC, INCLSPAC, NEGSYMBL, NGSMAMPC, NEGSMPLC, NOTEINDX, THOUSSYM) VALUES
('Z-US$', 'US Dollars', 1007, 0, '$', 0, 0, 0, 1, 'Dollars', 'Cents', 'and', 3, 2, 'USD', 0, 1, 1, 1, 0, 3),
('Z-C$', 'Canadian Dollars', 1001, 0, '$', 0, 0, 0, 1, 'Dollars', 'Cents', 'and', 3, 2, 'CAD', 0, 1, 1, 1, 0, 3),
('Z-EURO', 'Euro', 1005, 0, 'EUR', 0, 0, 0, 2, 'Euro', 'Cents', 'and', 3, 3, 'EUR', 1, 2, 1, 1, 0, 2)
GO

-- Mekorma table versions (installed by Mekorma's other products; the add-in's deployment adds its rows)
CREATE TABLE ME_TableVersion_MSTR (
	PRODID smallint NOT NULL,
	TableTechnicalName char(79) NOT NULL,
	TablePhysicalName char(79) NOT NULL,
	ME_TableVersion int NOT NULL,
	ME_UpgradeDate datetime NOT NULL,
	ME_UpgradeTime datetime NOT NULL,
	ME_UpgradeBuild char(31) NOT NULL,
	DEX_ROW_ID int IDENTITY(1,1) NOT NULL
)
GO
