-- Schema of database School: the tables and columns that the program's SQL and entities name.
-- Written for MariaDB started with --sql-mode=MSSQL; dates are kept as the text the program writes.

CREATE TABLE IF NOT EXISTS S_SkyDepartment (
  iID INT AUTO_INCREMENT PRIMARY KEY,
  sDName VARCHAR(100),
  iUsed INT
);

-- Drop-down lists show the second column and keep the first (iID) as the value.
CREATE TABLE IF NOT EXISTS S_SkyProfessional (
  iID INT AUTO_INCREMENT PRIMARY KEY,
  sPName VARCHAR(100),
  iSchoolID INT,
  sSchoolName VARCHAR(100),
  iDID INT,
  sDName VARCHAR(100),
  iPoint INT
);

CREATE TABLE IF NOT EXISTS S_SkyTeacher (
  iID INT AUTO_INCREMENT PRIMARY KEY,
  sUserName VARCHAR(50),
  sTName VARCHAR(50),
  sUserID VARCHAR(50),
  sUserPwd VARCHAR(50),
  sSSex VARCHAR(10),
  sSState VARCHAR(20),
  sSkyDID VARCHAR(20),
  sSkyPID VARCHAR(20),
  sSkyCID VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS S_SkyStudent (
  iID INT AUTO_INCREMENT PRIMARY KEY,
  sUserID VARCHAR(50),
  sUserName VARCHAR(50),
  sSPwd VARCHAR(50),
  sSState VARCHAR(10),
  iClassID INT,
  sSIp VARCHAR(50),
  sSReg VARCHAR(50),
  sSSex VARCHAR(10),
  sNationality VARCHAR(50),
  sSInd VARCHAR(30),
  sNative VARCHAR(100),
  sPeople VARCHAR(50),
  sSTel VARCHAR(50),
  sSToCollege VARCHAR(100),
  dDate VARCHAR(30),
  sCadres VARCHAR(50),
  sPetition VARCHAR(50),
  sJoinin VARCHAR(50),
  sStaff VARCHAR(50),
  iInterceptID INT
);

-- Class and teaching-class index (School_Tools.pub.Tables.SProIndexTable).
CREATE TABLE IF NOT EXISTS S_SkyProIndex (
  iID INT AUTO_INCREMENT PRIMARY KEY,
  iClassID INT,
  iTeachClassID INT,
  iProState VARCHAR(10),
  iProStart INT
);

CREATE TABLE IF NOT EXISTS S_SkyOprLog (
  iID INT AUTO_INCREMENT PRIMARY KEY,
  sLFID VARCHAR(50),
  sLName VARCHAR(200),
  sLInfo TEXT,
  sLType VARCHAR(50),
  sLKeyID VARCHAR(50),
  sLSQL TEXT,
  sUserID VARCHAR(50),
  sUserName VARCHAR(50),
  sRoleID VARCHAR(50),
  dCreateDate VARCHAR(30),
  sIP VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS ConfigXMLTable (
  iID INT AUTO_INCREMENT PRIMARY KEY,
  iIsMustInd INT,
  iIsMustStudentAdd INT,
  iStudentYX INT,
  iStudentYXModifyNameInd INT
);
INSERT IGNORE INTO ConfigXMLTable (iID, iIsMustInd, iIsMustStudentAdd, iStudentYX, iStudentYXModifyNameInd) VALUES (1, 0, 0, 0, 0);

CREATE TABLE IF NOT EXISTS S_dic (
  iID INT AUTO_INCREMENT PRIMARY KEY,
  sDValue TEXT,
  sDName VARCHAR(100),
  sDType VARCHAR(50),
  sDTypeName VARCHAR(100),
  iShowID INT,
  sShowID VARCHAR(10),
  dCreateDate VARCHAR(30),
  sIP VARCHAR(50),
  sIsSystem VARCHAR(10)
);

CREATE TABLE IF NOT EXISTS CertificateTypeTable (
  iID INT AUTO_INCREMENT PRIMARY KEY,
  sCTID VARCHAR(20),
  sCTName VARCHAR(100),
  sCTInfo TEXT,
  dCreateDate VARCHAR(30),
  sIP VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS S_SkyExpulsion (
  iID INT AUTO_INCREMENT PRIMARY KEY,
  sExName VARCHAR(200),
  sExInfo TEXT,
  sSkyDID VARCHAR(20),
  sSkyPID VARCHAR(20),
  sBecause VARCHAR(200),
  sSState VARCHAR(10),
  sSType VARCHAR(10),
  dCreateDate VARCHAR(30),
  sIP VARCHAR(50)
);
