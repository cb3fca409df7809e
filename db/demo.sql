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

-- Credentials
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

-- LicenseCompliance, WindowsLicenses: licences
INSERT INTO tblAssets (AssetID, AssetName, Domain) VALUES (600, 'WS-600', 'CORP'), (601, 'SRV-601', 'CORP'), (602, 'LNX-602', 'CORP'), (603, 'WS-603', 'CORP');
INSERT INTO tblOperatingsystem (AssetID, Caption) VALUES (600, 'Windows 11 Pro'), (603, 'Windows 11 Pro'), (601, 'Windows Server 2022 Standard'), (602, 'Ubuntu 24.04');
INSERT INTO tblOSLicenses (LicenseID, OSname, Licenses) VALUES (600, 'Windows 11 Pro', 5), (601, 'Windows 10 Pro', 1), (602, 'Windows Server 2022 Standard', 0);

-- HdConfig: helpdesk configuration
INSERT INTO htbllanguages (languageid, name, enabled) VALUES (1, 'English', 1), (2, 'Deutsch', 1), (3, 'Nederlands', 0);
INSERT INTO htblusers (userid, name) VALUES (401, 'Anna Admin'), (402, 'Bert Agent');
INSERT INTO htblknowledgebase (kbid, added, altered, createdby, alteredby) VALUES
  (401, '2026-03-01 10:00:00', '2026-04-15 16:20:00', 401, 402), (402, '2026-05-02 08:30:00', '2026-05-02 08:30:00', 402, 402);
INSERT INTO htblitemlanguages (type, itemid, languageid, value0, value1, value2) VALUES
  ('autoclosemessage', 401, 1, '', 'Your ticket will be closed in 3 days.', 'Your ticket was closed.'),
  ('autoclosemessage', 401, 2, '', 'Ihr Ticket wird in 3 Tagen geschlossen.', 'Ihr Ticket wurde geschlossen.'),
  ('autoclosemessage', 401, 3, '', 'Uw ticket wordt over 3 dagen gesloten.', 'Uw ticket is gesloten.'),
  ('kb', 401, 1, 'Reset your password', '<p>Press Ctrl+Alt+Del and choose Change a password.</p>', NULL),
  ('kb', 401, 2, 'Passwort zuruecksetzen', '<p>Strg+Alt+Entf druecken und Kennwort aendern waehlen.</p>', NULL),
  ('kb', 402, 1, 'Connect to the VPN', '<p>Start the VPN client and sign in.</p>', NULL),
  ('emailtemplatein', 401, 1, '', 'We received your e-mail and opened a ticket.', NULL);

-- Widgets
INSERT INTO tblAssets (AssetID, AssetName, Domain, Assettype) VALUES
  (500, 'PC-500', 'SALES', -1), (501, 'PC-501', 'SALES', -1), (502, 'PC-502', 'SALES', -1), (503, 'PC-503', 'SALES', -1),
  (504, 'PC-504', 'SALES', -1), (505, 'PC-505', 'SALES', -1), (506, 'PC-506', 'SALES', -1), (507, 'PC-507', 'SALES', -1),
  (508, 'PC-508', 'SALES', -1), (509, 'SRV-509', 'SALES', -1),
  (510, 'SRV-510', 'LAB', -1), (511, 'SRV-511', 'LAB', -1), (512, 'PC-512', 'LAB', -1), (513, 'PC-513', 'LAB', -1);
INSERT INTO tblAssetCustom (AssetID, State) VALUES (500, 1), (501, 1), (502, 1), (503, 1), (504, 1), (505, 1), (506, 1),
  (507, 1), (508, 1), (509, 1), (510, 1), (511, 1), (512, 1), (513, 1);
INSERT INTO tblOperatingsystem (OSID, AssetID) VALUES (500, 500), (501, 501), (502, 502), (503, 503), (504, 504), (505, 505),
  (509, 509), (510, 510), (511, 511), (512, 512), (513, 513);
INSERT INTO tblComputersystem (AssetID, Domainrole) VALUES (500, 1), (501, 1), (509, 3), (510, 3), (511, 5), (512, 1), (513, 1);
INSERT INTO tblNtlogSource (SourcenameID, Sourcename) VALUES (500, 'Service Control Manager'), (501, 'Disk'), (502, 'Application Error');
INSERT INTO tblNtlog (AssetID, SourcenameID, Eventtype, TimeGenerated) VALUES
  (509, 500, 1, NOW() - INTERVAL 1 DAY), (510, 500, 1, NOW() - INTERVAL 2 DAY), (511, 501, 2, NOW() - INTERVAL 1 DAY),
  (510, 501, 2, NOW() - INTERVAL 30 DAY), (500, 502, 1, NOW() - INTERVAL 1 DAY), (512, 502, 1, NOW() - INTERVAL 3 DAY);
-- Widgets: 500 a note, 501 event summary of the servers, 502 event summary before its first save, 503 one report.
INSERT INTO tsysWidgetSettings (TabControlID, Settings, Note) VALUES
  (500, NULL, 'Call the printer vendor on Monday.'), (501, 'domain=&domainrole=2&days=7', NULL),
  (503, 'report=web50repcomputersnoos&top=10&height=200', NULL);
INSERT INTO tsysReports (ReportQuery, ReportTitle) VALUES
  ('web50repcomputersnoos', 'Computers without OS data'), ('web50repeventerrors', 'Error events');


-- AssetStatus: hover card and scan status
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
INSERT INTO tsysScanServers (ScanserverID, Servername, LastSeen) VALUES (600, 'SCANSRV', NOW());

-- Wizard, UserAndReports, AssetDetails: users and tickets
-- Sign in as agent (helpdesk agent 2, team Service desk only) to see the team limit on tickets.
INSERT INTO tsysWebUsers (UserID, Username, AgentID, DateFormat) VALUES (700, 'agent', 2, 'dd/MM/yyyy HH:mm');
INSERT INTO tsysWebUserPermissions (UserID, Permission) VALUES (700, 'ReadOnlyEnabled'), (700, 'Assets_View'), (700, 'RestrictTeamRead');
INSERT INTO tblADusers (ADObjectID, Username, Userdomain, Displayname, Firstname, Lastname, email, Telephone, Department, Title, Company, Office, ManagerADObjectID) VALUES
  (700, 'jsmith', 'CORP', 'John Smith', 'John', 'Smith', 'jsmith@corp.example', '+1 555 0100', 'Sales', 'Account manager', 'Corp', 'B1.04', 701),
  (701, 'mjones', 'CORP', 'Mary Jones', 'Mary', 'Jones', 'mjones@corp.example', '+1 555 0101', 'Sales', 'Head of sales', 'Corp', 'B1.01', NULL),
  (702, 'pbrown', 'CORP', 'Paul Brown', 'Paul', 'Brown', 'pbrown@corp.example', '+1 555 0102', 'Sales', 'Trainee', 'Corp', 'B1.04', 700);
INSERT INTO tblADGroups (ADGroupID, Name, Domain) VALUES (700, 'Sales', 'CORP'), (701, 'VPN users', 'CORP');
INSERT INTO tblADMembership (ADGroupID, ADObjectID) VALUES (700, 700), (701, 700), (700, 701);
INSERT INTO tblCPlogoninfo (AssetID, Username, Domain, logontime) VALUES (1, 'jsmith', 'CORP', '2026-11-24 08:02:00'), (2, 'jsmith', 'CORP', '2026-11-20 13:40:00');
INSERT INTO tsysAssetRelationTypes (RelationTypeID, Name, ReverseName, RelationTypeIcon16) VALUES
  (700, 'Owner', 'Owned by', 'owner.png'), (701, 'User', 'Used by', 'user.png');
INSERT INTO tblAssetUserRelations (AssetID, Username, Userdomain, Type) VALUES (1, 'jsmith', 'CORP', 701);
INSERT INTO htblusers (userid, name, username, userdomain, email, telephone) VALUES
  (700, 'John Smith', 'jsmith', 'CORP', 'jsmith@corp.example', '+1 555 0100'), (701, 'Mary Jones', 'mjones', 'CORP', 'mjones@corp.example', '+1 555 0101');
INSERT INTO htblticketstates (ticketstateid, statename, color) VALUES (700, 'Open', '#d9534f'), (701, 'Closed', '#5cb85c');
INSERT INTO htbltickettypes (tickettypeid, typename, icon) VALUES (700, 'Incident', 'incident.png'), (701, 'Request', 'request.png');
INSERT INTO htblteams (teamid, teamname) VALUES (700, 'Service desk'), (701, 'Network');
INSERT INTO htblagentteam (agentid, teamid) VALUES (1, 700), (1, 701), (2, 700);
INSERT INTO htblticket (ticketid, subject, fromuserid, ticketstateid, tickettypeid, date) VALUES
  (700, 'Laptop does not boot', 700, 700, 700, '2026-11-21 09:00:00'),
  (701, 'No network on port 2.14', 701, 701, 700, '2026-11-22 10:30:00'),
  (702, 'New monitor', 700, 700, 701, '2026-11-23 11:45:00');
INSERT INTO htblticketasset (ticketid, assetid) VALUES (700, 1), (701, 1), (702, 2);
INSERT INTO htblticketteam (ticketid, teamid) VALUES (700, 700), (701, 701), (702, 700);


-- Scripts, TicketContent: scripts and ticket content
INSERT INTO tsysTranslations (Language, Original, Translation) VALUES
  ('de', 'This field is required', 'Dieses Feld ist ein Pflichtfeld'), ('de', 'Please enter a valid number', 'Bitte geben Sie eine Zahl ein');

