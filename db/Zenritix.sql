-- Zenritix schema: the tables and stored procedures the beans call, MariaDB dialect, re-runnable.
-- Columns are qualified with the table's alias inside procedures: a bare name is the parameter.

DELIMITER //

-- ---------------------------------------------------------------- Location
CREATE TABLE IF NOT EXISTS tblCountry (
    CountryId INT AUTO_INCREMENT PRIMARY KEY,
    CountryName VARCHAR(200) NOT NULL,
    Description VARCHAR(500),
    CountryCode VARCHAR(20),
    IsActive TINYINT(1) NOT NULL DEFAULT 1
)//

CREATE TABLE IF NOT EXISTS tblState (
    StateId INT AUTO_INCREMENT PRIMARY KEY,
    StateName VARCHAR(200) NOT NULL,
    CountryId INT,
    Description VARCHAR(500),
    IsActive TINYINT(1) NOT NULL DEFAULT 1
)//

CREATE TABLE IF NOT EXISTS tblCity (
    CityId INT AUTO_INCREMENT PRIMARY KEY,
    CityName VARCHAR(200) NOT NULL,
    StateId INT,
    Description VARCHAR(500),
    IsActive TINYINT(1) NOT NULL DEFAULT 1
)//

CREATE OR REPLACE PROCEDURE uspCountry(OpType VARCHAR(50), CountryId INT, CountryName VARCHAR(200),
    Description VARCHAR(500), CountryCode VARCHAR(20), IsActive TINYINT(1), Search VARCHAR(200))
BEGIN
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblCountry (CountryName, Description, CountryCode, IsActive)
        VALUES (CountryName, Description, CountryCode, IFNULL(IsActive, 1));
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblCountry c SET c.CountryName = CountryName, c.Description = Description,
            c.CountryCode = CountryCode, c.IsActive = IFNULL(IsActive, 1)
        WHERE c.CountryId = CountryId;
        SELECT CountryId;
    WHEN 'Delete' THEN
        DELETE FROM tblCountry WHERE tblCountry.CountryId = CountryId;
        SELECT CountryId;
    WHEN 'S' THEN
        SELECT * FROM tblCountry c WHERE c.CountryId = CountryId;
    WHEN 'GD' THEN
        SELECT c.CountryId, c.CountryName FROM tblCountry c
        WHERE c.CountryName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY c.CountryName;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblCountry c WHERE c.CountryName = CountryName AND c.CountryId <> CountryId);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspCountrySearch(OpType VARCHAR(50), SearchBy VARCHAR(200))
BEGIN
    SELECT * FROM tblCountry c
    WHERE c.CountryName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY c.CountryName;
END//

CREATE OR REPLACE PROCEDURE uspState(OpType VARCHAR(50), StateId INT, StateName VARCHAR(200), CountryId INT,
    Description VARCHAR(500), IsActive TINYINT(1), Search VARCHAR(200))
BEGIN
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblState (StateName, CountryId, Description, IsActive)
        VALUES (StateName, CountryId, Description, IFNULL(IsActive, 1));
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblState s SET s.StateName = StateName, s.CountryId = CountryId, s.Description = Description,
            s.IsActive = IFNULL(IsActive, 1)
        WHERE s.StateId = StateId;
        SELECT StateId;
    WHEN 'Delete' THEN
        DELETE FROM tblState WHERE tblState.StateId = StateId;
        SELECT StateId;
    WHEN 'S' THEN
        SELECT * FROM tblState s WHERE s.StateId = StateId;
    WHEN 'GetAllState' THEN
        SELECT s.*, c.CountryName FROM tblState s LEFT JOIN tblCountry c ON c.CountryId = s.CountryId
        ORDER BY s.StateName;
    WHEN 'GD' THEN
        SELECT s.StateId, s.StateName FROM tblState s
        WHERE s.StateName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY s.StateName;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblState s WHERE s.StateName = StateName AND s.StateId <> StateId);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspStateSearch(OpType VARCHAR(50), SearchBy VARCHAR(200))
BEGIN
    SELECT s.*, c.CountryName FROM tblState s LEFT JOIN tblCountry c ON c.CountryId = s.CountryId
    WHERE s.StateName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY s.StateName;
END//

CREATE OR REPLACE PROCEDURE uspCity(OpType VARCHAR(50), CityId INT, CityName VARCHAR(200), StateId INT,
    Description VARCHAR(500), IsActive TINYINT(1), Search VARCHAR(200))
BEGIN
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblCity (CityName, StateId, Description, IsActive)
        VALUES (CityName, StateId, Description, IFNULL(IsActive, 1));
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblCity t SET t.CityName = CityName, t.StateId = StateId, t.Description = Description,
            t.IsActive = IFNULL(IsActive, 1)
        WHERE t.CityId = CityId;
        SELECT CityId;
    WHEN 'Delete' THEN
        DELETE FROM tblCity WHERE tblCity.CityId = CityId;
        SELECT CityId;
    WHEN 'S' THEN
        SELECT * FROM tblCity t WHERE t.CityId = CityId;
    WHEN 'GD' THEN
        SELECT t.CityId, t.CityName FROM tblCity t
        WHERE t.CityName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY t.CityName;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblCity t WHERE t.CityName = CityName AND t.CityId <> CityId);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspCitySearch(OpType VARCHAR(50), SearchBy VARCHAR(200))
BEGIN
    SELECT t.*, s.StateName FROM tblCity t LEFT JOIN tblState s ON s.StateId = t.StateId
    WHERE t.CityName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY t.CityName;
END//

DELIMITER ;
