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

-- 003 helpdesk configuration

-- 004 widgets

-- 007 hover card and scan status

-- 008, 009, 010 users and tickets

-- 011, 006 scripts and ticket content
INSERT INTO tsysTranslations (Language, Original, Translation) VALUES
  ('de', 'This field is required', 'Dieses Feld ist ein Pflichtfeld'), ('de', 'Please enter a valid number', 'Bitte geben Sie eine Zahl ein');

