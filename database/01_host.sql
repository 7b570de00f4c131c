-- The host's (006) and com_actions' (002) own tables, with the rows the program needs to start.

CREATE TABLE raltadex_organization_params (
    params_id int IDENTITY(1,1) PRIMARY KEY,
    date_end datetime NULL,
    UpdateURL nvarchar(500) NULL,
    is_connected_of bit NULL,
    of_db_name nvarchar(50) NULL,
    is_forsmall bit NULL,
    is_taskbar_print bit NULL,
    FileArchive_Folder nvarchar(100) NULL,
    FileArchive_UploadURL nvarchar(500) NULL,
    FileArchive_DownloadURL nvarchar(500) NULL,
    is_use_strict_pass bit NULL,
    MailDepartmentID int NULL
)
GO

INSERT INTO raltadex_organization_params (date_end, UpdateURL, is_connected_of, of_db_name, is_forsmall, is_taskbar_print, FileArchive_Folder, FileArchive_UploadURL, FileArchive_DownloadURL, is_use_strict_pass, MailDepartmentID)
VALUES (NULL, N'http://127.0.0.1:8080/update/', 0, N'', 0, 0, N'archive', N'', N'', 0, NULL)
GO

CREATE TABLE raltadex_regno_global (
    activation_id int NOT NULL PRIMARY KEY,
    renamer_regno nvarchar(50) NULL,
    rename_msg nvarchar(500) NULL,
    pid nvarchar(200) NULL,
    entry_msg nvarchar(500) NULL,
    date_beg nvarchar(50) NULL,
    activation_hdd_id nvarchar(500) NULL,
    activation_end_date nvarchar(500) NULL,
    license_hdd_id nvarchar(500) NULL,
    date_end datetime NULL
)
GO

CREATE TABLE ufile_suulgats_valid_qrychngname (
    p_changed_date datetime NULL,
    has_deleted bit NOT NULL DEFAULT 0,
    ufile_type_id int NULL
)
GO

CREATE TABLE srlogs (
    srlog_id int IDENTITY(1,1) PRIMARY KEY,
    logtext nvarchar(500) NULL,
    createdate datetime NULL
)
GO

CREATE TABLE REMOTE_PARAMETERS (
    USE_FON bit NOT NULL DEFAULT 0,
    NAME_SCHEMA_FON nvarchar(100) NULL
)
GO

INSERT INTO REMOTE_PARAMETERS (USE_FON, NAME_SCHEMA_FON) VALUES (0, NULL)
GO

CREATE TABLE SHEMA_DOCUMENT_TYPE (
    IDENT int NOT NULL PRIMARY KEY,
    NAME_SCHEMA nvarchar(200) NOT NULL
)
GO

CREATE TABLE SHEMA (
    IDENT int NOT NULL PRIMARY KEY,
    IDENT_SHEMA_TYPE int NOT NULL REFERENCES SHEMA_DOCUMENT_TYPE (IDENT),
    DSBLD bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE USERS_SHEMA (
    IDENT_SHEMA int NOT NULL REFERENCES SHEMA (IDENT),
    IDENT_USER int NOT NULL
)
GO

-- A module's tile on a scheme of the home diagram (dgcobjectid = Rm_Module.ModuleGuid).
CREATE TABLE cbDiagraCoordinate (
    dgcshemaid int NULL REFERENCES SHEMA (IDENT),
    dgcpointx int NOT NULL,
    dgcpointy int NOT NULL,
    dgcwidth int NOT NULL,
    dgcheight int NOT NULL,
    dgcobjectid nvarchar(50) NOT NULL PRIMARY KEY
)
GO

CREATE TABLE cbNcDiagrama (
    dgcpointx int NOT NULL,
    dgcpointy int NOT NULL,
    dgcwidth int NOT NULL,
    dgcheight int NOT NULL,
    dgccolor int NULL,
    dgcnonconformtypeid int NULL,
    dgactionplanid nvarchar(50) NULL
)
GO

CREATE TABLE DEPT_INFO (
    DEPT_ID int NOT NULL PRIMARY KEY,
    DEPT_NAME nvarchar(200) NOT NULL
)
GO

CREATE TABLE STAFF_INOF (
    STAFF_ID int NOT NULL,
    STAFF_DEPT_ID int NOT NULL REFERENCES DEPT_INFO (DEPT_ID)
)
GO

CREATE TABLE staff_list (
    id int NOT NULL PRIMARY KEY,
    is_deleted bit NULL,
    is_locked bit NULL,
    LOGDONE datetime NULL
)
GO

CREATE TABLE notifications (
    notification_id int IDENTITY(1,1) PRIMARY KEY,
    notification_text nvarchar(500) NULL
)
GO

-- The module registry, as 017 (FAddModule) writes it.
CREATE TABLE Rm_Module (
    ModuleID int IDENTITY(1,1) PRIMARY KEY,
    ModuleName nvarchar(100) NOT NULL,
    ModuleNameMon nvarchar(100) NULL,
    ModuleGuid nvarchar(50) NULL,
    FileName nvarchar(250) NOT NULL,
    WritedBy nvarchar(100) NULL,
    [Version] nvarchar(50) NULL,
    IsAdd bit NULL,
    IsOperate bit NULL,
    ActiveBackColor int NULL,
    HoverBackColor int NULL,
    ActiveBorderColor int NULL,
    HoverBorderColor int NULL,
    LeftColumnColor int NULL,
    RightColumnColor int NULL,
    moduleImage varbinary(max) NULL
)
GO

-- The project's helper that raises its message as a user error (018, 023: exec sp_raiserror N'...').
CREATE PROCEDURE sp_raiserror @msg nvarchar(2000)
AS
    RAISERROR(@msg, 16, 1)
GO
