-- Stand-in for a Dynamics SL company (application) database, on SL 5.5 (WrkSUTAG.StateTaxId is char(12)).
-- vs_company and vs_access are SL's views of the system database; here they are tables holding the same rows.
CREATE TABLE vs_company (CpnyID char(10), CpnyName char(30), DatabaseName char(30), Active smallint, Zip char(10));
INSERT INTO vs_company VALUES ('0020', 'Birch Lumber', 'BirchApp', 1, '97201');
CREATE TABLE vs_access (UserId char(47), CompanyID char(10), DatabaseName char(30), ScrnNbr char(7), ComputerName char(21), InternetAddress char(60));
CREATE TABLE WrkSUTAG (CpnyId char(10), UserId char(47), RptQtr smallint, RptYr smallint, StateName char(30), SUTAId char(12), StateTaxId char(12));
INSERT INTO WrkSUTAG VALUES ('0020', 'CLERK', 4, 2025, 'Oregon', '7654321', '93-1234567');
