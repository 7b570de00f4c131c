-- 003_tSettings: the program's settings, the finance-server connection, the logon photo and the
-- file-type priorities of the file archive.

-- 003 saves the settings into FOnlineQAndASetting, com_actions.LoadParams reads them from the
-- open row of raltadex_organization_params (01_host.sql): the one is a view of the other, so a
-- saved setting is what the next start loads. The columns only 003 uses are added to the table.
ALTER TABLE raltadex_organization_params ADD
    fileArchive_upload_username nvarchar(500) NULL,
    fileArchive_upload_password nvarchar(500) NULL,
    is_use_custom_back_image bit NULL,
    feedback_emailtextbox nvarchar(50) NULL
GO

CREATE VIEW FOnlineQAndASetting AS
SELECT params_id,
    UpdateURL AS update_url,
    is_connected_of,
    of_db_name AS of_dbname,
    is_forsmall AS is_for_small,
    is_taskbar_print AS is_print_tasalbar,
    FileArchive_Folder,
    FileArchive_UploadURL,
    fileArchive_upload_username,
    fileArchive_upload_password,
    FileArchive_DownloadURL,
    is_use_custom_back_image,
    feedback_emailtextbox,
    is_use_strict_pass
FROM raltadex_organization_params
WHERE date_end IS NULL
GO

-- The archive's categories, under the column names that 003's category lookup shows them by.
CREATE TABLE FOnline_GeneralInfoCategory (
    SKUId int IDENTITY(1,1) PRIMARY KEY,
    SKUName nvarchar(100) NOT NULL
)
GO

INSERT INTO FOnline_GeneralInfoCategory (SKUName) VALUES (N'款式资料'), (N'工艺资料')
GO

-- The finance program's server (FO_Orion_*) and the photo shown at logon.
CREATE TABLE rtFO_SettlementCenterBankSetting (
    FO_Orion_ServiceCenterId int NULL,
    FO_Orion_ServerName nvarchar(50) NULL,
    FO_Orion_Port nvarchar(50) NULL,
    FO_Orion_Database nvarchar(50) NULL,
    FO_Orion_Remark nvarchar(500) NULL,
    FO_Orion_User nvarchar(50) NULL,
    FO_Orion_Password nvarchar(500) NULL,
    LogonPhoto varbinary(max) NULL
)
GO

INSERT INTO rtFO_SettlementCenterBankSetting (FO_Orion_ServiceCenterId, FO_Orion_ServerName, FO_Orion_Port, FO_Orion_Database, FO_Orion_Remark, FO_Orion_User, FO_Orion_Password, LogonPhoto)
VALUES (NULL, N'127.0.0.1', N'1433', N'ORIONFinance', N'', N'sa', N'', NULL)
GO

CREATE TABLE FOnlineSKU (
    SKUId int NOT NULL PRIMARY KEY,
    SKUName nvarchar(100) NOT NULL,
    Removed bit NULL
)
GO

INSERT INTO FOnlineSKU (SKUId, SKUName, Removed) VALUES (1, N'图纸', 0), (2, N'照片', 0), (3, N'说明书', 1)
GO

-- The file types of the archive and their priorities.
CREATE TABLE GroupProperty (
    FileArchive_FileType_RId int IDENTITY(1,1) PRIMARY KEY,
    FileArchive_FileType_FileTypeId int NULL,
    FileArchive_FileType_CategoryId int NULL,
    IsForSearch bit NULL,
    IsAsDefault bit NULL,
    IsFavorite bit NULL
)
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'tSettings', N'Програмын тохиргоо', N'4422a9cb-f4e5-4f4d-a1e3-dcc951f79412', N'tSettings.dll', NULL, N'1.0', 1, 1)
GO
