-- The plainest cost catalogue of the EKG database: owner 7 of catalogue group 2 (the element
-- catalogue the cost edition lists, "group;owner;short;name;guid" in the global INI group
-- "Eigner"), version 19, in German (language 1): the shell with its walls and outer walls, and one
-- element type of the outer walls. Loaded by db/setup.sh after ekg.sql.

INSERT INTO `dini` (`USERSHORT`, `GROUP`, `KEY`, `VALUE`) VALUES
  ('', 'Eigner', '7', '2;Muster AG;EKP;Elementkatalog;5d1e3f20-7a4b-4c1d-9e2f-000000000007');

INSERT INTO `d11` (`EIGNER`, `SPRACHE`, `VERSION`, `ELEMENT`, `TEILELEMENT`, `EINHEIT`, `BEZEICHNUNG`, `FLAGS`) VALUES
  (7, 1, 19, 'C', 0, '', 'Rohbau', 0),
  (7, 1, 19, 'C.002', 0, '', 'Wände', 0),
  (7, 1, 19, 'C.002.001', 0, 'm2', 'Aussenwände', 0);

INSERT INTO `d30` (`EIGNER`, `SPRACHE`, `VERSION`, `ELEMENT`, `TEILELEMENT`, `GUID`, `ID`, `BEZEICHNUNG`, `EINHEIT`, `FLAGS`) VALUES
  (7, 1, 19, 'C.002.001', 0, '3c0e8d2a-5a41-4f0e-9d0b-2f6a00000003', 3, 'Backstein', 'm2', 0);
