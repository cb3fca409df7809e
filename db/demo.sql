-- Demo data for the start (tests load their own). Sign in with one of these user names; the
-- password is not checked.
INSERT INTO tsysWebUsers (UserID, Username, AgentID, DateFormat) VALUES
  (1, 'admin', 1, 'dd/MM/yyyy HH:mm'),
  (2, 'reader', NULL, 'yyyy-MM-dd HH:mm'),
  (3, 'guest', NULL, 'dd/MM/yyyy HH:mm');
INSERT INTO tsysWebUserPermissions (UserID, Permission) VALUES
  (1, 'ReadOnlyEnabled'), (1, 'ReadWriteEnabled'), (1, 'Assets_View'), (1, 'Software'), (1, 'WebReporting'),
  (1, 'ViewDashboard'), (1, 'RestrictTeamRead'), (1, 'RedirectUsers'),
  (2, 'ReadOnlyEnabled'), (2, 'Assets_View');

INSERT INTO tblAssets (AssetID, AssetName, Domain) VALUES
  (1, 'WS-001', 'CORP'), (2, 'SRV-DB01', 'CORP');
INSERT INTO tblAssetComments (AssetID, Comment, AddedBy, Added) VALUES
  (1, 'Replaced the hard disk.', 'admin', '2026-11-02 09:15:00'),
  (1, 'Moved to the second floor.\nNew network port 2.14.', 'admin', '2026-11-20 14:30:00');

-- 001 credentials
INSERT INTO tsysWebsiteHash (Hash) VALUES ('a1b2c3');
INSERT INTO tsysCredentials (CredID, Credname, Credtype, Username, Flags, Hash, GlobalCred) VALUES
  (100, 'Global Windows', 1, 'CORP\\scan', 0, 'a1b2c3', 1), (101, 'Global SNMP', 2, '', 0, 'a1b2c3', 1),
  (102, 'Global SSH', 3, '', 0, 'a1b2c3', 1), (103, 'Global VMWare', 4, 'root', 0, 'a1b2c3', 1),
  (110, 'Domain admin', 1, 'CORP\\admin', 0, 'a1b2c3', 0), (111, 'Switches', 2, '', 1, 'a1b2c3', 0),
  (112, 'Routers', 5, 'snmpuser', 50, 'a1b2c3', 0), (113, 'Linux root', 3, 'root', 0, 'old999', 0),
  (114, 'Build key', 6, 'builder', 0, 'a1b2c3', 0), (115, 'ESX hosts', 4, 'esxadmin', 0, 'a1b2c3', 0);
INSERT INTO tsysScanServers (ScanserverID, Servername) VALUES (100, 'SCAN01'), (101, 'SCAN02');
INSERT INTO tsysIPRanges (IprangeID, Ipstart, Ipend, ScanserverID) VALUES
  (100, '10.0.0.1', '10.0.0.254', 100), (101, '10.1.0.1', '10.1.0.254', 101);
INSERT INTO tsysIPRangeCredentials (IprangeID, CredID, Priority) VALUES (100, 113, 1), (100, 111, 2);
INSERT INTO tsysCredentialMappings (MappingType, Mapping, CredID, Priority) VALUES
  ('Domain', 'CORP', 110, 1), ('Domain', 'CORP', 112, 2), ('Windows Computer', 'CORP\\WS-001', 110, 1);

-- 002, 005 licences

-- 003 helpdesk configuration

-- 004 widgets

-- 007 hover card and scan status

-- 008, 009, 010 users and tickets

-- 011, 006 scripts and ticket content
