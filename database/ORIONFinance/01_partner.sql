-- Stand-in data of the finance program ORION Finance: the two tables of its database that 020
-- reads when the worker register is linked to it (DefaultSettings.IsConnectedOF, OF_DBName).
-- On a real server this database belongs to the finance program; here the SQL Server stand-in
-- loads this folder as the database ORIONFinance beside the program's own.

CREATE TABLE Acc_Partner_Type (
    id int IDENTITY(1,1) PRIMARY KEY,
    code nvarchar(50) NOT NULL UNIQUE,
    name nvarchar(100) NULL
)
GO

CREATE TABLE Acc_Partner (
    id int IDENTITY(1,1) PRIMARY KEY,
    code nvarchar(50) NULL,
    name nvarchar(200) NOT NULL,
    last_name nvarchar(200) NULL,
    type_id int NOT NULL REFERENCES Acc_Partner_Type (id),
    is_active bit NOT NULL DEFAULT 1,
    deleteddate datetime NULL
)
GO

INSERT INTO Acc_Partner_Type (code, name) VALUES (N'Worker', N'Ажилтан')
GO
INSERT INTO Acc_Partner_Type (code, name) VALUES (N'Customer', N'Харилцагч')
GO
