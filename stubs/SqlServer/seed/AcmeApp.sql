-- Stand-in for a Dynamics SL company (application) database, on SL 6.0 (WrkSUTAG.StateTaxId is char(20)).
-- vs_company and vs_access are SL's views of the system database; here they are tables holding the same rows.
CREATE TABLE vs_company (CpnyID char(10), CpnyName char(30), DatabaseName char(30), Active smallint, Zip char(10));
INSERT INTO vs_company VALUES ('0010', 'Acme Payroll', 'AcmeApp', 1, '19103');
CREATE TABLE vs_access (UserId char(47), CompanyID char(10), DatabaseName char(30), ScrnNbr char(7), ComputerName char(21), InternetAddress char(60));
CREATE TABLE WrkSUTAG (CpnyId char(10), UserId char(47), RptQtr smallint, RptYr smallint, StateName char(30), SUTAId char(12), StateTaxId char(20));
INSERT INTO WrkSUTAG VALUES ('0010', 'SYSADMIN', 4, 2025, 'Pennsylvania', '1234567', '12-3456789');
