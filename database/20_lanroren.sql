-- 025_LanroRen's own dialogs: the staff's branches (FUserBranch; 008 joins tUserBranch by BranchID)
-- and the staff's workshops (FUserTseh). A staff member is linked to a branch or a workshop once
-- (2627 on a second link). The rest of 025's tables are named only by hidden strings.

CREATE TABLE tUserBranch (
    UserID int NOT NULL REFERENCES staff_list (id),
    BranchID int NOT NULL REFERENCES tHostBranch (BranchID),
    PRIMARY KEY (UserID, BranchID)
)
GO

CREATE TABLE tUserTseh (
    UserID int NOT NULL REFERENCES staff_list (id),
    TsehID int NOT NULL REFERENCES tTseh (TsehID),
    PRIMARY KEY (UserID, TsehID)
)
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'LanroRen', N'LanroRen', N'8d41f2a6-3c5e-4b7a-9f20-6e1b5c7d0025', N'LanroRen.dll', NULL, N'1.0', 1, 1)
GO
