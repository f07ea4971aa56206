-- Stand-in for SQL Server's master database: the logins the stand-in accepts (name, password, sysadmin role).
CREATE TABLE syslogins (name varchar(128), password varchar(128), sysadmin int);
INSERT INTO syslogins VALUES ('sa', 'SaPass1', 1);
INSERT INTO syslogins VALUES ('payroll', 'Payroll1', 0);
