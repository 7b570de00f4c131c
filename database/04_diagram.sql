-- The home diagram: one scheme of the type the viewer lists, open to every user; its tiles, one
-- for each registered module, are added by 99_diagramtiles.sql once every module is registered.

INSERT INTO SHEMA_DOCUMENT_TYPE (IDENT, NAME_SCHEMA) VALUES (1, N'Принципиальная схема внешних соединений')
GO

INSERT INTO SHEMA (IDENT, IDENT_SHEMA_TYPE, DSBLD) VALUES (1, 1, 0)
GO

INSERT INTO USERS_SHEMA (IDENT_SHEMA, IDENT_USER) VALUES (1, -1)
GO
