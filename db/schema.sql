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
CREATE TABLE IF NOT EXISTS tblOperatingsystem (AssetID INT PRIMARY KEY);
ALTER TABLE tblOperatingsystem ADD COLUMN IF NOT EXISTS Caption VARCHAR(150) NULL;
-- Operating-system licences held (LS.CF.LicenseTracking).
CREATE TABLE tblOSLicenses (
  LicenseID INT AUTO_INCREMENT PRIMARY KEY,
  OSname VARCHAR(150) NOT NULL,
  Licenses INT NOT NULL DEFAULT 0
);
-- Per operating system (installed or licensed): assets running it, licences held, their difference.
CREATE VIEW web50OSlicenses AS
SELECT os.OSname, COALESCE(i.Installed, 0) AS Installed, COALESCE(l.Licenses, 0) AS Licenses,
  COALESCE(l.Licenses, 0) - COALESCE(i.Installed, 0) AS Difference
FROM (SELECT Caption AS OSname FROM tblOperatingsystem UNION SELECT OSname FROM tblOSLicenses) os
LEFT JOIN (SELECT o.Caption, COUNT(*) AS Installed FROM tblOperatingsystem o INNER JOIN tblAssets a ON a.AssetID = o.AssetID GROUP BY o.Caption) i ON i.Caption = os.OSname
LEFT JOIN (SELECT OSname, SUM(Licenses) AS Licenses FROM tblOSLicenses GROUP BY OSname) l ON l.OSname = os.OSname
WHERE os.OSname IS NOT NULL;

-- 003 helpdesk configuration

-- 004 widgets

-- 007 hover card and scan status
ALTER TABLE tblAssets ADD COLUMN IF NOT EXISTS Assettype INT NULL, ADD COLUMN IF NOT EXISTS AssetSubtype INT NULL;
CREATE TABLE IF NOT EXISTS tsysAssetTypes (AssetType INT PRIMARY KEY);
ALTER TABLE tsysAssetTypes ADD COLUMN IF NOT EXISTS AssetTypename VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS AssetTypeIcon VARCHAR(100) NULL;
CREATE TABLE IF NOT EXISTS tblAssetCustom (AssetID INT PRIMARY KEY);
ALTER TABLE tblAssetCustom ADD COLUMN IF NOT EXISTS Location VARCHAR(150) NULL;
CREATE TABLE IF NOT EXISTS tblAssetRelations (RelationID INT AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE tblAssetRelations ADD COLUMN IF NOT EXISTS ParentAssetID INT NULL, ADD COLUMN IF NOT EXISTS ChildAssetID INT NULL;
CREATE TABLE IF NOT EXISTS tblAssetUserRelations (RelationID INT AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE tblAssetUserRelations ADD COLUMN IF NOT EXISTS AssetID INT NULL, ADD COLUMN IF NOT EXISTS Username VARCHAR(150) NULL,
  ADD COLUMN IF NOT EXISTS Userdomain VARCHAR(150) NULL, ADD COLUMN IF NOT EXISTS RelationType VARCHAR(100) NULL;
CREATE TABLE tblAssetLogons (AssetID INT NOT NULL, Username VARCHAR(150) NOT NULL, Userdomain VARCHAR(150) NULL, Logontime DATETIME NOT NULL);
CREATE TABLE IF NOT EXISTS htblticketasset (ticketid INT NOT NULL);
ALTER TABLE htblticketasset ADD COLUMN IF NOT EXISTS assetid INT NULL;
CREATE TABLE IF NOT EXISTS htblnotes (noteid INT AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE htblnotes ADD COLUMN IF NOT EXISTS ticketid INT NULL, ADD COLUMN IF NOT EXISTS note TEXT NULL,
  ADD COLUMN IF NOT EXISTS notetype INT NULL, ADD COLUMN IF NOT EXISTS added DATETIME NULL;
CREATE TABLE tblAssetSubscribers (AssetID INT NOT NULL, Username VARCHAR(150) NOT NULL);
CREATE TABLE tblAssetDocuments (DocumentID INT AUTO_INCREMENT PRIMARY KEY, AssetID INT NOT NULL, Name VARCHAR(250) NOT NULL);
CREATE TABLE tblAssetDeployments (DeploymentID INT AUTO_INCREMENT PRIMARY KEY, AssetID INT NOT NULL, Name VARCHAR(250) NOT NULL);
-- The scanning service's queue (Started is set once the scan runs) and its servers' last sign of life.
CREATE TABLE tsysScanQueue (QueueID INT AUTO_INCREMENT PRIMARY KEY, AssetID INT NOT NULL, Added DATETIME NOT NULL, Started DATETIME NULL);
CREATE TABLE tsysScanServers (ServerName VARCHAR(150) PRIMARY KEY, LastSeen DATETIME NOT NULL);

-- 008, 009, 010 users and tickets

-- 011, 006 scripts and ticket content
