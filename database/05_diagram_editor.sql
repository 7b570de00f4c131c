-- The diagram editor (DiagramEditorForm) and the status-bar grid (SelectionGridForm).

-- A tile's normal back colour (ARGB; NULL = the painter's default), the colour the editor's
-- insert gives a new tile.
ALTER TABLE cbDiagraCoordinate ADD dgccolor int NULL
GO

-- The editor moves a tile in cbDiagraCoordinate by the module GUID and deletes it from
-- cbNcDiagrama by the module GUID, so cbNcDiagrama is the same tiles seen under the editor's
-- names: the diagram type a tile is on is its scheme, and dgactionplanid is the module GUID.
DROP TABLE cbNcDiagrama
GO

CREATE VIEW cbNcDiagrama AS
SELECT dgcpointx, dgcpointy, dgcwidth, dgcheight, dgccolor, dgcshemaid AS dgcnonconformtypeid, dgcobjectid AS dgactionplanid
FROM cbDiagraCoordinate
GO

-- The editor's diagram types (ID, tpname). They share DefaultSettings.ActiveDiagramTypeID with
-- the home diagram's scheme list, so they are the schemes.
CREATE PROCEDURE ncNonconformType
AS
SELECT SHEMA.IDENT AS ID, SHEMA_DOCUMENT_TYPE.NAME_SCHEMA AS tpname
FROM SHEMA
LEFT JOIN SHEMA_DOCUMENT_TYPE ON SHEMA_DOCUMENT_TYPE.IDENT = SHEMA.IDENT_SHEMA_TYPE
WHERE SHEMA.DSBLD = 0
ORDER BY SHEMA.IDENT
GO

-- Stone codes and their discounts, listed by the status-bar grid.
CREATE TABLE SangTanzilat (
    SangCode int NOT NULL PRIMARY KEY,
    Tanzilat nvarchar(max) NULL
)
GO

CREATE PROCEDURE Sp_Admin_DiagonalView
AS
SELECT SangCode, Tanzilat FROM SangTanzilat ORDER BY SangCode
GO
