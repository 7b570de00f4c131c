-- The home diagram: one scheme of the type the viewer lists, open to every user, with a tile
-- for each registered module.

INSERT INTO SHEMA_DOCUMENT_TYPE (IDENT, NAME_SCHEMA) VALUES (1, N'Принципиальная схема внешних соединений')
GO

INSERT INTO SHEMA (IDENT, IDENT_SHEMA_TYPE, DSBLD) VALUES (1, 1, 0)
GO

INSERT INTO USERS_SHEMA (IDENT_SHEMA, IDENT_USER) VALUES (1, -1)
GO

INSERT INTO cbDiagraCoordinate (dgcshemaid, dgcpointx, dgcpointy, dgcwidth, dgcheight, dgcobjectid)
SELECT 1, 40 + 160 * (ModuleID - 1), 40, 140, 60, ModuleGuid FROM Rm_Module
GO
