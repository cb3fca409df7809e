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

-- 007 hover card and scan status

-- 008, 009, 010 users and tickets

-- 011, 006 scripts and ticket content
