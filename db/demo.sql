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

-- 002, 005 licences
INSERT INTO tblAssets (AssetID, AssetName, Domain) VALUES (600, 'WS-600', 'CORP'), (601, 'SRV-601', 'CORP'), (602, 'LNX-602', 'CORP'), (603, 'WS-603', 'CORP');
INSERT INTO tblOperatingsystem (AssetID, Caption) VALUES (600, 'Windows 11 Pro'), (603, 'Windows 11 Pro'), (601, 'Windows Server 2022 Standard'), (602, 'Ubuntu 24.04');
INSERT INTO tblOSLicenses (LicenseID, OSname, Licenses) VALUES (600, 'Windows 11 Pro', 5), (601, 'Windows 10 Pro', 1), (602, 'Windows Server 2022 Standard', 0);

-- 003 helpdesk configuration

-- 004 widgets

-- 007 hover card and scan status
INSERT INTO tsysAssetTypes (AssetType, AssetTypename, AssetTypeIcon) VALUES (-1, 'Windows', 'windows.png'), (600, 'Linux', 'linux.png');
UPDATE tblAssets SET Assettype = -1, AssetSubtype = 1 WHERE AssetID IN (600, 603);
UPDATE tblAssets SET Assettype = -1, AssetSubtype = 2 WHERE AssetID = 601;
UPDATE tblAssets SET Assettype = 600 WHERE AssetID = 602;
INSERT INTO tblAssetCustom (AssetID, Location) VALUES (600, 'Second floor');
INSERT INTO tblAssetRelations (ParentAssetID, ChildAssetID) VALUES (601, 600), (600, 603);
INSERT INTO tblAssetUserRelations (AssetID, Username, Userdomain, RelationType) VALUES (600, 'jsmith', 'CORP', 'Owner');
INSERT INTO tblAssetLogons (AssetID, Username, Userdomain, Logontime) VALUES (600, 'jdoe', 'CORP', '2026-11-01 08:00:00'), (600, 'jsmith', 'CORP', '2026-11-21 08:05:00');
INSERT INTO htblticketasset (ticketid, assetid) VALUES (600, 600);
INSERT INTO htblnotes (noteid, ticketid, note, notetype, added) VALUES (600, 600, 'Disk ordered.', 1, '2026-11-02 10:00:00'), (601, 600, 'Check the warranty first.', 2, '2026-11-02 11:00:00');
INSERT INTO tblAssetSubscribers (AssetID, Username) VALUES (600, 'admin');
INSERT INTO tblAssetDocuments (AssetID, Name) VALUES (600, 'Invoice.pdf'), (600, 'Warranty.pdf');
INSERT INTO tblAssetDeployments (AssetID, Name) VALUES (600, 'Office update');
INSERT INTO tblAssetComments (AssetID, Comment, AddedBy, Added) VALUES (600, 'Delivered to the office.', 'admin', '2026-10-01 09:00:00');
INSERT INTO tsysScanQueue (QueueID, AssetID, Added, Started) VALUES (600, 601, NOW(), NOW()), (601, 602, NOW(), NULL), (602, 600, NOW(), NULL);
INSERT INTO tsysScanServers (ServerName, LastSeen) VALUES ('SCANSRV', NOW());

-- 008, 009, 010 users and tickets

-- 011, 006 scripts and ticket content
