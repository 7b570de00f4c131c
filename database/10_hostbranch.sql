-- The branches of the host organisation (009_HostBranch); 020 reads them too.

CREATE TABLE tHostBranch (
    BranchID int IDENTITY(1,1) PRIMARY KEY,
    -- NULL for a top-level branch.
    ParentID int NULL REFERENCES tHostBranch (BranchID),
    BranchName nvarchar(100) NOT NULL,
    BranchCode nvarchar(50) NOT NULL UNIQUE,
    [Desc] nvarchar(100) NULL
)
GO

-- The head ("удирдах") branch: at most one row. It goes when its branch is deleted.
CREATE TABLE tHeadBranch (
    BranchID int NOT NULL PRIMARY KEY REFERENCES tHostBranch (BranchID) ON DELETE CASCADE
)
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'HostBranch', N'Салбар нэгж', N'5e2b7c94-1f3a-4d68-b8e0-7a4c6d2f0009', N'HostBranch.dll', NULL, N'1.0', 1, 1)
GO
