-- The home diagram's tiles: one for each module registered by the files before this one, seven to
-- a row, so that all show inside the main window (about 1,200 pixels wide).
INSERT INTO cbDiagraCoordinate (dgcshemaid, dgcpointx, dgcpointy, dgcwidth, dgcheight, dgcobjectid)
SELECT 1, 40 + 160 * (n % 7), 40 + 80 * (n / 7), 140, 60, ModuleGuid
FROM (SELECT ModuleGuid, ROW_NUMBER() OVER (ORDER BY ModuleID) - 1 AS n FROM Rm_Module) m
GO
