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

-- Credentials
-- Scanning credentials; GlobalCred 1 marks the global ones (Credname 'Global Windows', 'Global SNMP',
-- 'Global SSH', 'Global VMWare'). Credtype: 1 Windows, 2 SNMP v1/v2 (Flags 1 v1, 2 v2), 3 SSH,
-- 4 VMware, 5 SNMPv3 (Flags: 1 MD5, 2 SHA, plus 16..80 the encryption), 6 SSH key with passphrase.
CREATE TABLE tsysCredentials (
  CredID INT AUTO_INCREMENT PRIMARY KEY,
  Credname VARCHAR(150) NOT NULL,
  Credtype INT NOT NULL,
  Username VARCHAR(150) NOT NULL DEFAULT '',
  Password VARCHAR(500) NULL,
  Flags INT NOT NULL DEFAULT 0,
  Hash VARCHAR(100) NULL,
  GlobalCred TINYINT NOT NULL DEFAULT 0
);
-- The site's hash, that every credential's Hash must match.
CREATE TABLE tsysWebsiteHash (
  Hash VARCHAR(100) NOT NULL
);
-- Windows domains ('Domain') and computers ('Windows Computer') mapped to credentials in scan priority.
CREATE TABLE tsysCredentialMappings (
  MappingType VARCHAR(50) NOT NULL,
  Mapping VARCHAR(150) NOT NULL,
  CredID INT NOT NULL,
  Priority INT NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS tsysScanServers (
  ScanserverID INT AUTO_INCREMENT PRIMARY KEY
);
ALTER TABLE tsysScanServers ADD COLUMN IF NOT EXISTS Servername VARCHAR(150) NULL;
CREATE TABLE IF NOT EXISTS tsysIPRanges (
  IprangeID INT AUTO_INCREMENT PRIMARY KEY
);
ALTER TABLE tsysIPRanges ADD COLUMN IF NOT EXISTS Ipstart VARCHAR(50) NULL;
ALTER TABLE tsysIPRanges ADD COLUMN IF NOT EXISTS Ipend VARCHAR(50) NULL;
ALTER TABLE tsysIPRanges ADD COLUMN IF NOT EXISTS ScanserverID INT NULL;
CREATE TABLE tsysIPRangeCredentials (
  IprangeID INT NOT NULL,
  CredID INT NOT NULL,
  Priority INT NOT NULL DEFAULT 0
);

-- LicenseCompliance, WindowsLicenses: licences
CREATE TABLE IF NOT EXISTS tblOperatingsystem (OSID INT AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE tblOperatingsystem ADD COLUMN IF NOT EXISTS AssetID INT NOT NULL;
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

-- HdConfig: helpdesk configuration
-- Helpdesk languages, the texts of helpdesk items per language (type: autoclosemessage, kb,
-- emailtemplatein; value0.. in the order of the item's columns), knowledge-base articles, clients.
CREATE TABLE IF NOT EXISTS htbllanguages (languageid INT PRIMARY KEY);
ALTER TABLE htbllanguages ADD COLUMN IF NOT EXISTS name VARCHAR(100) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS enabled TINYINT(1) NOT NULL DEFAULT 1;
CREATE TABLE IF NOT EXISTS htblitemlanguages (
  type VARCHAR(50) NOT NULL,
  itemid INT NOT NULL,
  languageid INT NOT NULL,
  PRIMARY KEY (type, itemid, languageid)
);
ALTER TABLE htblitemlanguages ADD COLUMN IF NOT EXISTS value0 TEXT NULL, ADD COLUMN IF NOT EXISTS value1 TEXT NULL,
  ADD COLUMN IF NOT EXISTS value2 TEXT NULL;
CREATE TABLE IF NOT EXISTS htblknowledgebase (kbid INT AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE htblknowledgebase ADD COLUMN IF NOT EXISTS added DATETIME NULL, ADD COLUMN IF NOT EXISTS altered DATETIME NULL,
  ADD COLUMN IF NOT EXISTS createdby INT NULL, ADD COLUMN IF NOT EXISTS alteredby INT NULL;
CREATE TABLE IF NOT EXISTS htblusers (userid INT AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE htblusers ADD COLUMN IF NOT EXISTS name VARCHAR(150) NULL;

-- Widgets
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


-- AssetStatus: hover card and scan status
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
CREATE TABLE IF NOT EXISTS tsysScanServers (ScanserverID INT AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE tsysScanServers ADD COLUMN IF NOT EXISTS Servername VARCHAR(150) NULL;
ALTER TABLE tsysScanServers ADD COLUMN IF NOT EXISTS LastSeen DATETIME NULL;

-- Wizard, UserAndReports, AssetDetails: users and tickets
-- AD users (manager by object id), their groups, the computers they logged on to, relations to assets.
CREATE TABLE IF NOT EXISTS tblADusers (ADObjectID INT PRIMARY KEY);
ALTER TABLE tblADusers ADD COLUMN IF NOT EXISTS Username VARCHAR(150) NULL, ADD COLUMN IF NOT EXISTS Userdomain VARCHAR(150) NULL,
  ADD COLUMN IF NOT EXISTS Displayname VARCHAR(250) NULL, ADD COLUMN IF NOT EXISTS Firstname VARCHAR(150) NULL,
  ADD COLUMN IF NOT EXISTS Lastname VARCHAR(150) NULL, ADD COLUMN IF NOT EXISTS email VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS Telephone VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS Mobile VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS Department VARCHAR(150) NULL, ADD COLUMN IF NOT EXISTS Title VARCHAR(150) NULL,
  ADD COLUMN IF NOT EXISTS Company VARCHAR(150) NULL, ADD COLUMN IF NOT EXISTS Office VARCHAR(150) NULL,
  ADD COLUMN IF NOT EXISTS Description VARCHAR(500) NULL, ADD COLUMN IF NOT EXISTS ManagerADObjectID INT NULL,
  ADD COLUMN IF NOT EXISTS Lastchanged DATETIME NULL;
CREATE TABLE IF NOT EXISTS tblADGroups (ADGroupID INT PRIMARY KEY);
ALTER TABLE tblADGroups ADD COLUMN IF NOT EXISTS Name VARCHAR(250) NULL, ADD COLUMN IF NOT EXISTS Domain VARCHAR(150) NULL;
CREATE TABLE IF NOT EXISTS tblADMembership (ADGroupID INT NOT NULL, ADObjectID INT NOT NULL);
CREATE TABLE IF NOT EXISTS tblCPlogoninfo (ID INT AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE tblCPlogoninfo ADD COLUMN IF NOT EXISTS AssetID INT NULL, ADD COLUMN IF NOT EXISTS Username VARCHAR(150) NULL,
  ADD COLUMN IF NOT EXISTS Domain VARCHAR(150) NULL, ADD COLUMN IF NOT EXISTS logontime DATETIME NULL;
CREATE TABLE IF NOT EXISTS tsysAssetRelationTypes (RelationTypeID INT PRIMARY KEY);
ALTER TABLE tsysAssetRelationTypes ADD COLUMN IF NOT EXISTS Name VARCHAR(150) NULL,
  ADD COLUMN IF NOT EXISTS ReverseName VARCHAR(150) NULL, ADD COLUMN IF NOT EXISTS RelationTypeIcon16 VARCHAR(150) NULL;
CREATE TABLE IF NOT EXISTS tblAssetUserRelations (RelationID INT AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE tblAssetUserRelations ADD COLUMN IF NOT EXISTS AssetID INT NULL, ADD COLUMN IF NOT EXISTS Username VARCHAR(150) NULL,
  ADD COLUMN IF NOT EXISTS Userdomain VARCHAR(150) NULL, ADD COLUMN IF NOT EXISTS Type INT NULL;
-- Helpdesk users, tickets with their states, types, assets and teams; agents' teams.
CREATE TABLE IF NOT EXISTS htblusers (userid INT PRIMARY KEY);
ALTER TABLE htblusers ADD COLUMN IF NOT EXISTS name VARCHAR(250) NULL, ADD COLUMN IF NOT EXISTS username VARCHAR(150) NULL,
  ADD COLUMN IF NOT EXISTS userdomain VARCHAR(150) NULL, ADD COLUMN IF NOT EXISTS email VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS telephone VARCHAR(100) NULL;
CREATE TABLE IF NOT EXISTS htblticket (ticketid INT PRIMARY KEY);
ALTER TABLE htblticket ADD COLUMN IF NOT EXISTS subject VARCHAR(500) NULL, ADD COLUMN IF NOT EXISTS fromuserid INT NULL,
  ADD COLUMN IF NOT EXISTS ticketstateid INT NULL, ADD COLUMN IF NOT EXISTS tickettypeid INT NULL,
  ADD COLUMN IF NOT EXISTS date DATETIME NULL;
CREATE TABLE IF NOT EXISTS htblticketstates (ticketstateid INT PRIMARY KEY);
ALTER TABLE htblticketstates ADD COLUMN IF NOT EXISTS statename VARCHAR(150) NULL, ADD COLUMN IF NOT EXISTS color VARCHAR(20) NULL;
CREATE TABLE IF NOT EXISTS htbltickettypes (tickettypeid INT PRIMARY KEY);
ALTER TABLE htbltickettypes ADD COLUMN IF NOT EXISTS typename VARCHAR(150) NULL, ADD COLUMN IF NOT EXISTS icon VARCHAR(150) NULL;
CREATE TABLE IF NOT EXISTS htblticketasset (ticketid INT NOT NULL, assetid INT NOT NULL);
CREATE TABLE IF NOT EXISTS htblteams (teamid INT PRIMARY KEY);
ALTER TABLE htblteams ADD COLUMN IF NOT EXISTS teamname VARCHAR(150) NULL;
CREATE TABLE IF NOT EXISTS htblticketteam (ticketid INT NOT NULL, teamid INT NOT NULL);
CREATE TABLE IF NOT EXISTS htblagentteam (agentid INT NOT NULL, teamid INT NOT NULL);


-- Scripts, TicketContent: scripts and ticket content
