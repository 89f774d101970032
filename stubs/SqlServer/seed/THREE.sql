-- GP seed for the SQL Server stand-in: company database THREE (the second company; only what the add-in's deployment needs).
-- Applied once, when the stand-in first creates the database. Column names and types are GP's
-- (char(n) strings, tinyint booleans, numeric(19,5) amounts, numeric(19,7) rates).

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
