#!/usr/bin/env python3
"""Writes the small Excel files the import tests read (016 and 022): one sheet, a header row of
field names, then the rows. Run it in this folder to make them again."""
import zipfile
from xml.sax.saxutils import escape

CONTENT_TYPES = """<?xml version="1.0" encoding="UTF-8" standalone="yes"?>
<Types xmlns="http://schemas.openxmlformats.org/package/2006/content-types">
<Default Extension="rels" ContentType="application/vnd.openxmlformats-package.relationships+xml"/>
<Default Extension="xml" ContentType="application/xml"/>
<Override PartName="/xl/workbook.xml" ContentType="application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml"/>
<Override PartName="/xl/worksheets/sheet1.xml" ContentType="application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml"/>
</Types>"""
RELS = """<?xml version="1.0" encoding="UTF-8" standalone="yes"?>
<Relationships xmlns="http://schemas.openxmlformats.org/package/2006/relationships">
<Relationship Id="rId1" Type="http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument" Target="xl/workbook.xml"/>
</Relationships>"""
WORKBOOK = """<?xml version="1.0" encoding="UTF-8" standalone="yes"?>
<workbook xmlns="http://schemas.openxmlformats.org/spreadsheetml/2006/main" xmlns:r="http://schemas.openxmlformats.org/officeDocument/2006/relationships">
<sheets><sheet name="Sheet1" sheetId="1" r:id="rId1"/></sheets>
</workbook>"""
WORKBOOK_RELS = """<?xml version="1.0" encoding="UTF-8" standalone="yes"?>
<Relationships xmlns="http://schemas.openxmlformats.org/package/2006/relationships">
<Relationship Id="rId1" Type="http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet" Target="worksheets/sheet1.xml"/>
</Relationships>"""


def cell(ref, value):
    if isinstance(value, (int, float)):
        return '<c r="%s"><v>%s</v></c>' % (ref, value)
    return '<c r="%s" t="inlineStr"><is><t>%s</t></is></c>' % (ref, escape(value))


def write(name, rows):
    lines = []
    for r, row in enumerate(rows, 1):
        cells = "".join(cell("%s%d" % (chr(65 + c), r), v) for c, v in enumerate(row) if v != "")
        lines.append('<row r="%d">%s</row>' % (r, cells))
    sheet = ('<?xml version="1.0" encoding="UTF-8" standalone="yes"?>\n'
             '<worksheet xmlns="http://schemas.openxmlformats.org/spreadsheetml/2006/main"><sheetData>'
             + "".join(lines) + '</sheetData></worksheet>')
    with zipfile.ZipFile(name, "w", zipfile.ZIP_DEFLATED) as z:
        z.writestr("[Content_Types].xml", CONTENT_TYPES)
        z.writestr("_rels/.rels", RELS)
        z.writestr("xl/workbook.xml", WORKBOOK)
        z.writestr("xl/_rels/workbook.xml.rels", WORKBOOK_RELS)
        z.writestr("xl/worksheets/sheet1.xml", sheet)


OT = ["OtherThingName", "OtherThingCode", "UnitName", "Desc", "Price"]
write("otherthing.xlsx", [OT,
                          ["Товч", "XLS-OT-1", "ш", "хар", 150],
                          ["Оёдлын утас", "XLS-OT-2", "ш", "", 2500.5]])
write("otherthing_bad.xlsx", [OT,
                              ["Цахилгаан товч", "XLS-OT-3", "ш", "", 900],
                              ["Шошго", "XLS-OT-4", "XLS-no-unit", "", 40]])
UC = ["ColorCode", "ColorName", "ColorNameEng", "UtasGroupName", "Desc", "Price"]
write("utascolor.xlsx", [UC,
                         ["XLS-UC-1", "XLS-UC-1", "Red", "XLS бүлэг", "улаан", 42000],
                         ["XLS-UC-2", "XLS-UC-2", "Blue", "XLS бүлэг", "", 43500.5]])
write("utascolor_bad.xlsx", [UC,
                             ["XLS-UC-3", "XLS-UC-3", "Green", "XLS бүлэг", "", 41000],
                             ["XLS-UC-4", "XLS-UC-4", "Black", "XLS бүлэг", "", "үнэгүй"]])
