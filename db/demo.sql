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
-- Sign in as agent (helpdesk agent 2, team Service desk only) to see the team limit on tickets.
INSERT INTO tsysWebUsers (UserID, Username, AgentID, DateFormat) VALUES (700, 'agent', 2, 'dd/MM/yyyy HH:mm');
INSERT INTO tsysWebUserPermissions (UserID, Permission) VALUES (700, 'ReadOnlyEnabled'), (700, 'Assets_View');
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


-- 011, 006 scripts and ticket content
