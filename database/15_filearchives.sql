-- The file archive (PluginForms.ucArchive, opened by 001_Zagvar): one row per file stored on the
-- archive server. 003_tSettings reads the table to tell whether the archive holds files.

CREATE TABLE FOnlineFileArchives (
    FOnlineFileArchivesId int IDENTITY(1,1) PRIMARY KEY,
    -- The file's name on the server, in FolderPath (DefaultSettings.FileArchive_Folder at upload).
    FileName nvarchar(250) NOT NULL,
    FolderPath nvarchar(500) NOT NULL,
    FileSize bigint NULL,
    UploadDate datetime NOT NULL,
    UserID int NULL
)
GO
