-- 017_tModulePermission: the module list (Rm_Module, in 01_host.sql) and its registration.

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'tModulePermission', N'Модулийн бүртгэл', N'3ea035bd-3434-4748-b216-5f7f0d3cea8c', N'tModulePermission.dll', NULL, N'1.0', 1, 1)
GO
