-- Stand-in for a Dynamics SL system database: the tables and procedures the logon and the installer read.
CREATE TABLE Company (CpnyID char(10), CpnyName char(30), DatabaseName char(30), Active smallint);
INSERT INTO Company VALUES ('0010', 'Acme Payroll', 'AcmeApp', 1);
INSERT INTO Company VALUES ('0020', 'Birch Lumber', 'BirchApp', 1);
INSERT INTO Company VALUES ('0030', 'Acme Payroll', 'AcmeOld', 0);

-- tstamp stands for SQL Server's timestamp column: the trigger numbers each new row as SQL Server would.
CREATE TABLE Access (UserId char(47), CompanyID char(10), DatabaseName char(30), ScrnNbr char(7), ComputerName char(21), InternetAddress char(60), tstamp timestamp);
CREATE TRIGGER Access_tstamp AFTER INSERT ON Access BEGIN UPDATE Access SET tstamp = (SELECT IFNULL(MAX(tstamp), 0) + 1 FROM Access) WHERE rowid = new.rowid; END;
INSERT INTO Access (UserId, CompanyID, DatabaseName, ScrnNbr, ComputerName, InternetAddress) VALUES ('SYSADMIN', '0020', 'BirchApp', '0101000', 'OFFICE1', '10.0.0.5');

CREATE TABLE Screen (MenuItem char(1), Module char(2), Name char(30), Number char(7), ScreenType char(1));
INSERT INTO Screen VALUES ('Y', 'PR', 'Employee Maintenance', '0225000', 'S');
INSERT INTO Screen VALUES ('Y', 'PR', 'Payroll Tax Report', '0275000', 'S');

CREATE TABLE UserRec (RecType char(1), UserId char(47), UserName char(30), WindowsUserAcct char(85), DfltCompany char(10), MenuInvalid smallint, Crtd_DateTime smalldatetime, tstamp timestamp);
INSERT INTO UserRec VALUES ('U', 'SYSADMIN', 'System Administrator', 'OFFICE\admin', '0010', 0, '2020-01-01', 1);
INSERT INTO UserRec VALUES ('U', 'CLERK', 'Payroll Clerk', 'OFFICE\clerk', '0020', 0, '2020-01-01', 2);

CREATE TABLE SLMenuItem (categoryname char(30), createdby char(47), createdname char(60), createdtype char(1), data char(255), displaycolumn smallint, displaylevel smallint, displaysequence smallint, groupname char(30), iconpath char(60), iconpathlarge char(60), modulename char(30), owner char(47), ownertype char(1), sharedsetting smallint, sharedvalue char(30));
INSERT INTO SLMenuItem VALUES ('', 'SYSADMIN', 'Financial', 'G', 'Financial', 0, 1, 1, 'Financial', 'DEFAULT_ICON_FINANCIALS', 'DEFAULT_ICON_FINANCIALS', '', 'SYSADMIN', 'R', 0, '');

CREATE TABLE AccessDetRights (CompanyID char(10), DatabaseName char(30), DeleteRights smallint, InitRights smallint, InsertRights smallint, RecType char(1), ScreenNumber char(7), UpdateRights smallint, UserId char(47), ViewRights smallint);
INSERT INTO AccessDetRights VALUES ('[ALL]', '', 1, 1, 1, 'U', '0275000', 1, 'SYSADMIN', 1);
INSERT INTO AccessDetRights VALUES ('0020', 'BirchApp', 0, 0, 0, 'U', '0275000', 0, 'CLERK', 1);
GO
CREATE PROCEDURE UserAccessRights @UserId varchar(47) AS
SELECT ScreenNumber, CompanyID, DatabaseName, ViewRights, UpdateRights, InsertRights, DeleteRights FROM AccessDetRights WHERE UserId = @UserId
GO
CREATE PROCEDURE InvalidateUsersMenu @Owner varchar(47) AS
UPDATE UserRec SET MenuInvalid = 1 WHERE RecType = 'U' OR UserId = @Owner
GO
CREATE PROCEDURE RebuildAccessDetRights AS
INSERT INTO AccessDetRights (CompanyID, DatabaseName, DeleteRights, InitRights, InsertRights, RecType, ScreenNumber, UpdateRights, UserId, ViewRights)
SELECT '[ALL]', '', 0, 0, 0, u.RecType, s.Number, 0, u.UserId, 1 FROM Screen s, UserRec u
WHERE u.RecType = 'G' AND NOT EXISTS (SELECT * FROM AccessDetRights a WHERE a.ScreenNumber = s.Number AND a.UserId = u.UserId)
