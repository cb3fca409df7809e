-- The tables and views that the pages' SQL and the LS library read, in their plainest form.
-- MariaDB runs with --sql-mode=MSSQL as the SQL Server stand-in.

-- Website users (LS.User) and their rights (names of LS.Enums.Permission).
CREATE TABLE tsysWebUsers (
  UserID INT AUTO_INCREMENT PRIMARY KEY,
  Username VARCHAR(150) NOT NULL UNIQUE,
  AgentID INT NULL,
  DateFormat VARCHAR(50) NOT NULL DEFAULT 'dd/MM/yyyy HH:mm:ss'
);
CREATE TABLE tsysWebUserPermissions (
  UserID INT NOT NULL,
  Permission VARCHAR(50) NOT NULL,
  PRIMARY KEY (UserID, Permission)
);

-- Interface texts per language (LS.Tr).
CREATE TABLE tsysTranslations (
  Language VARCHAR(20) NOT NULL,
  Original VARCHAR(500) NOT NULL,
  Translation VARCHAR(500) NOT NULL,
  PRIMARY KEY (Language, Original)
);

-- Assets.
CREATE TABLE tblAssets (
  AssetID INT AUTO_INCREMENT PRIMARY KEY,
  AssetName VARCHAR(150) NOT NULL,
  Domain VARCHAR(150) NULL
);
CREATE TABLE tblAssetComments (
  CommentID INT AUTO_INCREMENT PRIMARY KEY,
  AssetID INT NOT NULL,
  Comment TEXT NOT NULL,
  AddedBy VARCHAR(150) NOT NULL,
  Added DATETIME NOT NULL
);

-- 001 credentials

-- 002, 005 licences

-- 003 helpdesk configuration

-- 004 widgets
ALTER TABLE tblAssets ADD COLUMN IF NOT EXISTS Assettype INT NULL;
CREATE TABLE IF NOT EXISTS tblAssetCustom (AssetID INT PRIMARY KEY);
ALTER TABLE tblAssetCustom ADD COLUMN IF NOT EXISTS State INT NULL;
CREATE TABLE IF NOT EXISTS tblOperatingsystem (OSID INT AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE tblOperatingsystem ADD COLUMN IF NOT EXISTS AssetID INT NOT NULL;
-- Domainrole: 0, 1 workstations; 2 to 5 servers.
CREATE TABLE IF NOT EXISTS tblComputersystem (AssetID INT PRIMARY KEY);
ALTER TABLE tblComputersystem ADD COLUMN IF NOT EXISTS Domainrole INT NULL;
CREATE TABLE IF NOT EXISTS tblNtlogSource (SourcenameID INT AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE tblNtlogSource ADD COLUMN IF NOT EXISTS Sourcename VARCHAR(300) NOT NULL;
-- Eventtype: 1 error, 2 warning, 4 information, 8 audit success, 16 audit failure.
CREATE TABLE IF NOT EXISTS tblNtlog (EventlogID INT AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE tblNtlog ADD COLUMN IF NOT EXISTS AssetID INT NOT NULL;
ALTER TABLE tblNtlog ADD COLUMN IF NOT EXISTS SourcenameID INT NOT NULL;
ALTER TABLE tblNtlog ADD COLUMN IF NOT EXISTS Eventtype INT NOT NULL;
ALTER TABLE tblNtlog ADD COLUMN IF NOT EXISTS TimeGenerated DATETIME NOT NULL;
-- Dashboard widgets: settings (query-string text, NULL before the first save) and note per TabControlID.
CREATE TABLE tsysWidgetSettings (TabControlID INT PRIMARY KEY, Settings VARCHAR(2000) NULL, Note TEXT NULL);
-- The reports that the one-report widget offers: views.
CREATE TABLE IF NOT EXISTS tsysReports (ReportQuery VARCHAR(150) PRIMARY KEY);
ALTER TABLE tsysReports ADD COLUMN IF NOT EXISTS ReportTitle VARCHAR(250) NOT NULL;
CREATE VIEW web50repcomputersnoos AS SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssets.Domain FROM tblAssets
  INNER JOIN tblAssetCustom ON tblAssets.AssetID = tblAssetCustom.AssetID LEFT OUTER JOIN tblOperatingsystem ON tblAssets.AssetID = tblOperatingsystem.AssetID
  WHERE tblAssets.Assettype = -1 AND tblAssetCustom.State = 1 AND tblOperatingsystem.OSID IS NULL;
CREATE VIEW web50repeventerrors AS SELECT tblAssets.AssetID, tblAssets.AssetName, tblNtlogSource.Sourcename, tblNtlog.TimeGenerated FROM tblNtlog
  INNER JOIN tblAssets ON tblNtlog.AssetID = tblAssets.AssetID INNER JOIN tblNtlogSource ON tblNtlog.SourcenameID = tblNtlogSource.SourcenameID
  WHERE tblNtlog.Eventtype = 1;


-- 007 hover card and scan status

-- 008, 009, 010 users and tickets

-- 011, 006 scripts and ticket content
