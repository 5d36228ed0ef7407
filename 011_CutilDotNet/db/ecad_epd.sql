-- EPD cache of CutilDotNet.Sustainability (OekobaudatDBInterface): one row per EPD and data stock,
-- the EPD's JSON data set in epd_data. Reached through the ODBC DSN of Cutil.InitODBC.
CREATE TABLE IF NOT EXISTS `ecad_epd_oekobaudat` (
  `uuid` VARCHAR(36) NOT NULL,
  `datastock` VARCHAR(36) NOT NULL,
  `username` VARCHAR(64),
  `de_name` VARCHAR(512),
  `de_class` VARCHAR(512),
  `en_name` VARCHAR(512),
  `en_class` VARCHAR(512),
  `dataset_version` VARCHAR(32),
  `add_info` VARCHAR(255),
  `modify_datetime` DATETIME(3),
  `epd_data` LONGTEXT,
  PRIMARY KEY (`uuid`, `datastock`)
) DEFAULT CHARSET=utf8mb4;
