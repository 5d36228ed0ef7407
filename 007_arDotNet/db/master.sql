-- Master data of the CAD database that the code reads by fixed id (arDotNet.Calc.AcCalcConst and
-- ArCalcCad.AcCalcConstCad name them): attributes, object kinds, value kinds, attribute values and
-- crafts, in the neutral master language 0 and for every norm (norm 0, NONE). Their names are the
-- neutral names, rows of other languages may name them otherwise. Loaded by db/setup.sh after cad.sql.

-- Attributes: outside, material and name (the material page), object state, cadastral community,
-- property and entry number of the project (project options), EPD and DPP with their sources
-- (product mapping).
INSERT IGNORE INTO CALROREX_CAD_ATTRIBUTE_ID (ATTRIBUTE_ID, NAME, DESCRIPTION, NORM_ID, LANGUAGE_ID) VALUES
  (8, 'Outside', '', 0, 0), (11, 'Material', '', 0, 0), (12, 'Name', '', 0, 0), (48, 'ObjectState', '', 0, 0),
  (55, 'CadastralCommunity', '', 0, 0), (56, 'PropertyNumber', '', 0, 0), (57, 'EntryNumber', '', 0, 0),
  (70, 'EPD', '', 0, 0), (71, 'DPP', '', 0, 0), (102, 'EPD source', '', 0, 0), (103, 'DPP source', '', 0, 0);

-- A data set of the user's own (a free attribute, prefix "free"), that the AR property page's
-- "Neu > Datensatz" offers.
INSERT IGNORE INTO CALROREX_CAD_ATTRIBUTE_ID (ATTRIBUTE_ID, NAME, DESCRIPTION, NORM_ID, LANGUAGE_ID) VALUES
  (1001, 'free::Remark', '', 0, 0);

-- Attribute values: outside no/yes, and the object states that reports look up by neutral name.
INSERT IGNORE INTO CALROREX_CAD_ATTRIBUTE_VALUE (ATTRIBUTE_VALUE_ID, ATTRIBUTE_ID, OBJECT_KIND_ID, NAME, DESCRIPTION, LANGUAGE_ID) VALUES
  (75, 8, 0, 'No', '', 0), (76, 8, 0, 'Yes', '', 0),
  (162, 48, 0, 'unknown', '', 0), (163, 48, 0, 'construction', '', 0), (164, 48, 0, 'demolition', '', 0),
  (165, 48, 0, 'existence', '', 0);

-- Object kinds of the calculation that the code names: rooms, walls and their parts, openings,
-- floors, roofs, railings, and the storey, building and project values.
INSERT IGNORE INTO CALROREX_CAD_OBJECT_KIND (OBJECT_KIND_ID, NAME, DESCRIPTION, NORM_ID, LANGUAGE_ID) VALUES
  (5, 'Door', '', 0, 0), (9, 'Floor', '', 0, 0), (17, 'Opening', '', 0, 0), (18, 'Pane', '', 0, 0),
  (19, 'Railing', '', 0, 0), (20, 'Roof', '', 0, 0), (25, 'Room', '', 0, 0), (32, 'Wall', '', 0, 0),
  (33, 'WallConst', '', 0, 0), (37, 'WallSheathing', '', 0, 0), (38, 'Window', '', 0, 0),
  (57, 'StoreyValue', '', 0, 0), (71, 'WallConstNS', '', 0, 0), (72, 'WallSubConst', '', 0, 0),
  (85, 'BuildingValue', '', 0, 0), (86, 'ProjectValue', '', 0, 0);

-- Value kinds the code names: area, frame width, height, thickness, top surface, volume, the
-- craft id of building services, and the floor area and coverage ratios and plot size.
INSERT IGNORE INTO CALROREX_CAD_VALUE_KIND (VALUE_KIND_ID, NAME, DESCRIPTION, NORM_ID, LANGUAGE_ID) VALUES
  (24, 'Area', '', 0, 0), (77, 'FrameWidth', '', 0, 0), (79, 'Height', '', 0, 0), (109, 'Thickness', '', 0, 0),
  (110, 'TopSurface', '', 0, 0), (111, 'Volume', '', 0, 0), (227, 'CraftId', '', 0, 0),
  (276, 'FloorAreaRatio', '', 0, 0), (277, 'BuildingCoverageRatio', '', 0, 0), (288, 'PropertySize', '', 0, 0);

-- The values and attributes each object kind offers: a room its area, a wall its volume and material.
INSERT IGNORE INTO CALROREX_OBJECT_VALUE_SEL (OBJECT_KIND_ID, VALUE_KIND_ID) VALUES (25, 24), (32, 111);
INSERT IGNORE INTO CALROREX_OBJECT_ATTR_SEL (OBJECT_KIND_ID, ATTRIBUTE_ID) VALUES (32, 11);

-- The craft the concrete floor and roof reports keep.
INSERT IGNORE INTO CALROREX_CAD_CRAFT (CRAFT_ID, NAME, DESCRIPTION, LANGUAGE_ID, LANGUAGE_STATE) VALUES
  (8, 'Concrete', '', 0, 0);

-- The EBKP norm of the cost catalogues (ArCalcCost): norm 1 from catalogue version 10 on.
INSERT IGNORE INTO CALROREX_EBKP_NORM_VERSION (NORM_ID, VERSION_MIN) VALUES (1, 10);

-- The version of the database (DatabaseManagerCad.GetDbVersion), 1.0: the main version the host
-- opens it with (CadHost: ArDotNetEntries.MajorVersion).
INSERT IGNORE INTO CALROREX_CAD_DB_PROPERTY (ID, NAME, VALUE) VALUES (1, 'VERSION_MAJOR', 1), (2, 'VERSION_MINOR', 0);
