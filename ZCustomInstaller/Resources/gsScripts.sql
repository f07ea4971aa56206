-- Syvetix schema: the gs* tables and procedures of the Syvetix Center, applied by the installer
-- to every Dynamics SL company database. Each batch ends with a GO line; the script can run again.
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gsOptions')
CREATE TABLE gsOptions (
    CompanyId varchar(10) NOT NULL,
    Name varchar(50) NOT NULL,
    ValueData varchar(255) NULL
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gs1099')
CREATE TABLE gs1099 (
    VendorID varchar(15) NOT NULL,
    Ten99Type varchar(10) NOT NULL,
    DataSource varchar(10) NULL,
    VendorClass varchar(11) NULL,
    NameControl varchar(4) NULL,
    TIN varchar(25) NULL,
    TINType varchar(4) NULL,
    VendorName varchar(40) NULL,
    VendorName2 varchar(40) NULL,
    Address1 varchar(40) NULL,
    Address2 varchar(40) NULL,
    City varchar(40) NULL,
    State varchar(2) NULL,
    Zip varchar(5) NULL,
    ZipExt varchar(4) NULL,
    Ten99State varchar(2) NULL,
    BOX1 varchar(30) NULL,
    BOX2 varchar(30) NULL,
    BOX3 varchar(30) NULL,
    BOX4 varchar(30) NULL,
    BOX5 varchar(30) NULL,
    BOX6 varchar(30) NULL,
    BOX7 varchar(30) NULL,
    BOX8 varchar(30) NULL,
    BOX9 varchar(30) NULL,
    BOX10 varchar(30) NULL,
    BOX13 varchar(30) NULL,
    BOX14 varchar(30) NULL,
    BOX16A varchar(30) NULL,
    BOX17A varchar(30) NULL,
    BOX18A varchar(30) NULL,
    CONSTRAINT PK_gs1099 PRIMARY KEY (VendorID, Ten99Type)
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gsVendorClassMap')
CREATE TABLE gsVendorClassMap (
    CompanyID varchar(10) NOT NULL,
    VendorClass varchar(11) NOT NULL,
    TINType varchar(4) NULL,
    Ten99Type varchar(10) NULL
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gsTypeBoxMap')
CREATE TABLE gsTypeBoxMap (
    CompanyID varchar(10) NOT NULL,
    Ten99Type varchar(10) NOT NULL,
    SolBox varchar(10) NOT NULL,
    Ten99Box varchar(10) NULL
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gs1099DefaultBoxMap')
CREATE TABLE gs1099DefaultBoxMap (
    CompanyID varchar(10) NOT NULL,
    SolBox varchar(10) NOT NULL,
    Ten99Box varchar(10) NULL
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gs401kMap')
CREATE TABLE gs401kMap (
    Bank varchar(50) NOT NULL,
    Deduction varchar(10) NOT NULL,
    MDSField varchar(50) NULL,
    Type varchar(10) NULL
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'GSLOCALIDS')
CREATE TABLE GSLOCALIDS (
    LOCALITY varchar(30) NOT NULL,
    STATE varchar(2) NULL,
    LOCALID varchar(30) NULL,
    COMPANYID varchar(10) NOT NULL
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'GSLOCALMAP')
CREATE TABLE GSLOCALMAP (
    CompanyID varchar(10) NOT NULL,
    LOCALCODE varchar(10) NULL,
    LOCALITY varchar(30) NULL,
    MUNICIPALITY varchar(30) NULL
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gslmapping')
CREATE TABLE gslmapping (
    sllocaltax varchar(10) NOT NULL,
    gslocaltax varchar(30) NULL,
    CompanyID varchar(10) NOT NULL
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gsSutaTips')
CREATE TABLE gsSutaTips (
    CompanyID varchar(10) NOT NULL,
    TipID varchar(10) NOT NULL
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gsSpecialInfo')
CREATE TABLE gsSpecialInfo (
    CompanyID varchar(10) NOT NULL,
    Jurisdiction varchar(10) NULL,
    MagMediaType varchar(20) NULL,
    FieldName varchar(50) NULL,
    Length int NULL,
    ValueDate varchar(255) NULL
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gsSutaTotals')
CREATE TABLE gsSutaTotals (
    RefreshDate datetime NULL,
    Active smallint NULL,
    CpnyID char(10) NULL,
    FICAWageLimit float NULL,
    GLAddr1 char(60) NULL,
    GLAddr2 char(60) NULL,
    GLCity char(30) NULL,
    GLCpnyName char(30) NULL,
    GLState char(3) NULL,
    GLZip char(10) NULL,
    QtrBegDate smalldatetime NULL,
    QtrEndDate smalldatetime NULL,
    RptQtr smallint NULL,
    RptYr smallint NULL,
    StateName char(30) NULL,
    StateTaxId char(20) NULL,
    StateWageLimit float NULL,
    SUTAId char(10) NULL,
    TaxRate float NULL,
    TotQTDFICAWages float NULL,
    TotQTDNonWageIncome float NULL,
    TotQTDStateWages float NULL,
    TotQTDTaxableWages float NULL,
    TotSUTATax float NULL,
    TotYTDFICAWages float NULL,
    UserId char(47) NULL
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gsSutaInfo')
CREATE TABLE gsSutaInfo (
    RefreshDate datetime NULL,
    SUTAId char(10) NULL,
    RptQtr smallint NULL,
    RptYr smallint NULL,
    StateName char(30) NULL,
    CpnyID char(10) NULL,
    EmployeeEndDate smalldatetime NULL,
    EmployeeId char(10) NULL,
    EmployeeName char(60) NULL,
    EmployeeSSN char(9) NULL,
    QTDFICAWages float NULL,
    QTDNonWageIncome float NULL,
    QTDPensionAmount float NULL,
    QTDStateWages float NULL,
    QTDTaxableWages float NULL,
    SUTATax float NULL,
    UserId char(47) NULL,
    YTDFICAWages float NULL
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gsHoursWorked')
CREATE TABLE gsHoursWorked (
    CompanyID varchar(10) NOT NULL,
    EmployeeId char(10) NOT NULL,
    CalYr smallint NULL,
    Quarter smallint NULL,
    Hours float NULL,
    WeeksWorked smallint NULL
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gsOtherInfo')
CREATE TABLE gsOtherInfo (
    CompanyID varchar(10) NOT NULL,
    Name varchar(50) NOT NULL,
    ValueData varchar(255) NULL
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gsOtherInfoTemp')
CREATE TABLE gsOtherInfoTemp (
    CompanyID varchar(10) NOT NULL,
    Name varchar(50) NOT NULL,
    ValueData varchar(255) NULL
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gsCombine')
CREATE TABLE gsCombine (
    CompanyID varchar(10) NOT NULL,
    CombinedCompanyID varchar(10) NOT NULL
)
GO
IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'gsStateNames')
CREATE TABLE gsStateNames (
    StateName varchar(30) NOT NULL,
    Abbr char(2) NOT NULL
)
GO
IF NOT EXISTS (SELECT * FROM gsStateNames)
BEGIN
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Alabama', 'AL');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Alaska', 'AK');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Arizona', 'AZ');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Arkansas', 'AR');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('California', 'CA');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Colorado', 'CO');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Connecticut', 'CT');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Delaware', 'DE');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('District of Columbia', 'DC');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Florida', 'FL');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Georgia', 'GA');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Hawaii', 'HI');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Idaho', 'ID');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Illinois', 'IL');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Indiana', 'IN');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Iowa', 'IA');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Kansas', 'KS');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Kentucky', 'KY');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Louisiana', 'LA');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Maine', 'ME');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Maryland', 'MD');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Massachusetts', 'MA');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Michigan', 'MI');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Minnesota', 'MN');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Mississippi', 'MS');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Missouri', 'MO');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Montana', 'MT');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Nebraska', 'NE');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Nevada', 'NV');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('New Hampshire', 'NH');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('New Jersey', 'NJ');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('New Mexico', 'NM');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('New York', 'NY');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('North Carolina', 'NC');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('North Dakota', 'ND');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Ohio', 'OH');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Oklahoma', 'OK');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Oregon', 'OR');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Pennsylvania', 'PA');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Puerto Rico', 'PR');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Rhode Island', 'RI');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('South Carolina', 'SC');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('South Dakota', 'SD');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Tennessee', 'TN');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Texas', 'TX');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Utah', 'UT');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Vermont', 'VT');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Virginia', 'VA');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Washington', 'WA');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('West Virginia', 'WV');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Wisconsin', 'WI');
    INSERT INTO gsStateNames (StateName, Abbr) VALUES ('Wyoming', 'WY');
END
GO
IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME = 'gsGetStateAbbr')
DROP PROCEDURE gsGetStateAbbr
GO
CREATE PROCEDURE gsGetStateAbbr @statename varchar(30), @abbr varchar(2) OUTPUT AS
SELECT @abbr = Abbr FROM gsStateNames WHERE StateName = LTRIM(RTRIM(@statename))
GO
