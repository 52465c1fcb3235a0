-- Zenritix schema: the tables and stored procedures the beans call, MariaDB dialect, re-runnable.
-- Inside procedures columns are qualified with the table's alias: a bare name is the parameter.
-- Every procedure selects the id of the row it saved or deleted; 'IsExists' selects a TINYINT(1).

DELIMITER //

-- ---------------------------------------------------------------- Location
CREATE TABLE IF NOT EXISTS tblCountry (
    CountryId INT AUTO_INCREMENT PRIMARY KEY,
    CountryName VARCHAR(200),
    Description VARCHAR(500),
    CountryCode VARCHAR(20),
    IsActive TINYINT(1)
)//

CREATE TABLE IF NOT EXISTS tblState (
    StateId INT AUTO_INCREMENT PRIMARY KEY,
    StateName VARCHAR(200),
    CountryId INT,
    Description VARCHAR(500),
    IsActive TINYINT(1)
)//

CREATE TABLE IF NOT EXISTS tblCity (
    CityId INT AUTO_INCREMENT PRIMARY KEY,
    CityName VARCHAR(200),
    StateId INT,
    Description VARCHAR(500),
    IsActive TINYINT(1)
)//

CREATE OR REPLACE PROCEDURE uspCountry(OpType VARCHAR(50), CountryId INT, CountryName VARCHAR(200), Description VARCHAR(500),
    CountryCode VARCHAR(20), IsActive TINYINT(1), Search VARCHAR(200))
BEGIN
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblCountry (CountryName, Description, CountryCode, IsActive)
        VALUES (CountryName, Description, CountryCode, IsActive);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblCountry c SET c.CountryName = CountryName, c.Description = Description, c.CountryCode = CountryCode,
            c.IsActive = IsActive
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
        SET vExists = EXISTS (SELECT 1 FROM tblCountry c WHERE c.CountryId <> IFNULL(CountryId, 0) AND c.CountryName = CountryName);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspCountrySearch(OpType VARCHAR(50), SearchBy VARCHAR(200))
BEGIN
    SELECT c.* FROM tblCountry c
        WHERE c.CountryName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY c.CountryName;
END//

CREATE OR REPLACE PROCEDURE uspState(OpType VARCHAR(50), StateId INT, StateName VARCHAR(200), CountryId INT, Description VARCHAR(500),
    IsActive TINYINT(1), Search VARCHAR(200))
BEGIN
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblState (StateName, CountryId, Description, IsActive)
        VALUES (StateName, CountryId, Description, IsActive);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblState s SET s.StateName = StateName, s.CountryId = CountryId, s.Description = Description,
            s.IsActive = IsActive
        WHERE s.StateId = StateId;
        SELECT StateId;
    WHEN 'Delete' THEN
        DELETE FROM tblState WHERE tblState.StateId = StateId;
        SELECT StateId;
    WHEN 'S' THEN
        SELECT * FROM tblState s WHERE s.StateId = StateId;
    WHEN 'GetAllState' THEN
        SELECT s.*, c.CountryName FROM tblState s LEFT JOIN tblCountry c ON c.CountryId = s.CountryId ORDER BY s.StateName;
    WHEN 'GD' THEN
        SELECT s.StateId, s.StateName FROM tblState s
        WHERE s.StateName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY s.StateName;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblState s WHERE s.StateId <> IFNULL(StateId, 0) AND s.StateName = StateName);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspStateSearch(OpType VARCHAR(50), SearchBy VARCHAR(200))
BEGIN
    SELECT s.*, c.CountryName FROM tblState s LEFT JOIN tblCountry c ON c.CountryId = s.CountryId
        WHERE s.StateName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY s.StateName;
END//

CREATE OR REPLACE PROCEDURE uspCity(OpType VARCHAR(50), CityId INT, CityName VARCHAR(200), StateId INT, Description VARCHAR(500),
    IsActive TINYINT(1), Search VARCHAR(200))
BEGIN
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblCity (CityName, StateId, Description, IsActive)
        VALUES (CityName, StateId, Description, IsActive);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblCity t SET t.CityName = CityName, t.StateId = StateId, t.Description = Description,
            t.IsActive = IsActive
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
        SET vExists = EXISTS (SELECT 1 FROM tblCity t WHERE t.CityId <> IFNULL(CityId, 0) AND t.CityName = CityName);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspCitySearch(OpType VARCHAR(50), SearchBy VARCHAR(200))
BEGIN
    SELECT t.*, s.StateName FROM tblCity t LEFT JOIN tblState s ON s.StateId = t.StateId
        WHERE t.CityName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY t.CityName;
END//

-- ---------------------------------------------------------------- Subjects
CREATE TABLE IF NOT EXISTS tblSubject (
    SubjectId INT AUTO_INCREMENT PRIMARY KEY,
    SubjectName VARCHAR(200),
    Description VARCHAR(500),
    SrNo INT,
    CreatedBy INT,
    UpdatedBy INT,
    DeletedBy INT,
    IsDeleted TINYINT(1) NOT NULL DEFAULT 0
)//

CREATE OR REPLACE PROCEDURE uspSubject(OpType VARCHAR(50), SubjectId INT, SubjectName VARCHAR(200), Description VARCHAR(500), SrNo INT,
    CreatedBy INT, UpdatedBy INT, DeletedBy INT, SearchBy VARCHAR(200), Search VARCHAR(200))
BEGIN
    -- Delete marks the row deleted, with DeletedBy; the reads skip deleted rows.
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblSubject (SubjectName, Description, SrNo, CreatedBy, UpdatedBy, DeletedBy)
        VALUES (SubjectName, Description, SrNo, CreatedBy, UpdatedBy, DeletedBy);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblSubject s SET s.SubjectName = SubjectName, s.Description = Description, s.SrNo = SrNo,
            s.UpdatedBy = UpdatedBy
        WHERE s.SubjectId = SubjectId;
        SELECT SubjectId;
    WHEN 'Delete' THEN
        UPDATE tblSubject s SET s.IsDeleted = 1, s.DeletedBy = DeletedBy WHERE s.SubjectId = SubjectId;
        SELECT SubjectId;
    WHEN 'SAll' THEN
        SELECT s.* FROM tblSubject s
        WHERE s.IsDeleted = 0 AND s.SubjectName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY s.SubjectName;
    WHEN 'GetDataBySubject' THEN
        SELECT * FROM tblSubject s WHERE s.IsDeleted = 0 AND s.SubjectName = SubjectName;
    WHEN 'S' THEN
        SELECT * FROM tblSubject s WHERE s.SubjectId = SubjectId AND s.IsDeleted = 0;
    WHEN 'GD' THEN
        SELECT s.SubjectId, s.SubjectName FROM tblSubject s
        WHERE s.IsDeleted = 0 AND s.SubjectName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY s.SubjectName;
    WHEN 'GDSrNo' THEN
        SELECT s.SubjectId, CAST(s.SrNo AS CHAR) AS SrNo FROM tblSubject s
        WHERE s.IsDeleted = 0 AND s.SubjectName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY s.SrNo;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblSubject s WHERE s.IsDeleted = 0 AND s.SubjectId <> IFNULL(SubjectId, 0) AND s.SubjectName = SubjectName);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblSubjectExam (
    SubjectId INT AUTO_INCREMENT PRIMARY KEY,
    SubjectName VARCHAR(200),
    Description VARCHAR(500),
    SrNo INT,
    CreatedBy INT,
    UpdatedBy INT,
    DeletedBy INT,
    IsDeleted TINYINT(1) NOT NULL DEFAULT 0
)//

CREATE OR REPLACE PROCEDURE uspSubjectExam(OpType VARCHAR(50), SubjectId INT, SubjectName VARCHAR(200), Description VARCHAR(500), SrNo INT,
    CreatedBy INT, UpdatedBy INT, DeletedBy INT, SearchBy VARCHAR(200), Search VARCHAR(200))
BEGIN
    -- Delete marks the row deleted, with DeletedBy; the reads skip deleted rows.
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblSubjectExam (SubjectName, Description, SrNo, CreatedBy, UpdatedBy, DeletedBy)
        VALUES (SubjectName, Description, SrNo, CreatedBy, UpdatedBy, DeletedBy);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblSubjectExam s SET s.SubjectName = SubjectName, s.Description = Description, s.SrNo = SrNo,
            s.UpdatedBy = UpdatedBy
        WHERE s.SubjectId = SubjectId;
        SELECT SubjectId;
    WHEN 'Delete' THEN
        UPDATE tblSubjectExam s SET s.IsDeleted = 1, s.DeletedBy = DeletedBy WHERE s.SubjectId = SubjectId;
        SELECT SubjectId;
    WHEN 'SAll' THEN
        SELECT s.* FROM tblSubjectExam s
        WHERE s.IsDeleted = 0 AND s.SubjectName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY s.SubjectName;
    WHEN 'GetDataBySubject' THEN
        SELECT * FROM tblSubjectExam s WHERE s.IsDeleted = 0 AND s.SubjectName = SubjectName;
    WHEN 'S' THEN
        SELECT * FROM tblSubjectExam s WHERE s.SubjectId = SubjectId AND s.IsDeleted = 0;
    WHEN 'GD' THEN
        SELECT s.SubjectId, s.SubjectName FROM tblSubjectExam s
        WHERE s.IsDeleted = 0 AND s.SubjectName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY s.SubjectName;
    WHEN 'GDSrNo' THEN
        SELECT s.SubjectId, CAST(s.SrNo AS CHAR) AS SrNo FROM tblSubjectExam s
        WHERE s.IsDeleted = 0 AND s.SubjectName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY s.SrNo;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblSubjectExam s WHERE s.IsDeleted = 0 AND s.SubjectId <> IFNULL(SubjectId, 0) AND s.SubjectName = SubjectName);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblSubjectMega (
    SubjectId INT AUTO_INCREMENT PRIMARY KEY,
    SubjectName VARCHAR(200),
    Description VARCHAR(500),
    SrNo INT,
    CreatedBy INT,
    UpdatedBy INT,
    DeletedBy INT,
    IsDeleted TINYINT(1) NOT NULL DEFAULT 0
)//

CREATE OR REPLACE PROCEDURE uspSubjectMega(OpType VARCHAR(50), SubjectId INT, SubjectName VARCHAR(200), Description VARCHAR(500), SrNo INT,
    CreatedBy INT, UpdatedBy INT, DeletedBy INT, SearchBy VARCHAR(200), Search VARCHAR(200))
BEGIN
    -- Delete marks the row deleted, with DeletedBy; the reads skip deleted rows.
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblSubjectMega (SubjectName, Description, SrNo, CreatedBy, UpdatedBy, DeletedBy)
        VALUES (SubjectName, Description, SrNo, CreatedBy, UpdatedBy, DeletedBy);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblSubjectMega s SET s.SubjectName = SubjectName, s.Description = Description, s.SrNo = SrNo,
            s.UpdatedBy = UpdatedBy
        WHERE s.SubjectId = SubjectId;
        SELECT SubjectId;
    WHEN 'Delete' THEN
        UPDATE tblSubjectMega s SET s.IsDeleted = 1, s.DeletedBy = DeletedBy WHERE s.SubjectId = SubjectId;
        SELECT SubjectId;
    WHEN 'SAll' THEN
        SELECT s.* FROM tblSubjectMega s
        WHERE s.IsDeleted = 0 AND s.SubjectName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY s.SubjectName;
    WHEN 'GetDataBySubject' THEN
        SELECT * FROM tblSubjectMega s WHERE s.IsDeleted = 0 AND s.SubjectName = SubjectName;
    WHEN 'S' THEN
        SELECT * FROM tblSubjectMega s WHERE s.SubjectId = SubjectId AND s.IsDeleted = 0;
    WHEN 'GD' THEN
        SELECT s.SubjectId, s.SubjectName FROM tblSubjectMega s
        WHERE s.IsDeleted = 0 AND s.SubjectName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY s.SubjectName;
    WHEN 'GDSrNo' THEN
        SELECT s.SubjectId, CAST(s.SrNo AS CHAR) AS SrNo FROM tblSubjectMega s
        WHERE s.IsDeleted = 0 AND s.SubjectName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY s.SrNo;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblSubjectMega s WHERE s.IsDeleted = 0 AND s.SubjectId <> IFNULL(SubjectId, 0) AND s.SubjectName = SubjectName);
        SELECT vExists AS IsExists;
    END CASE;
END//

-- ---------------------------------------------------------------- Topics
CREATE TABLE IF NOT EXISTS tblTopic (
    TopicId INT AUTO_INCREMENT PRIMARY KEY,
    TopicDescription VARCHAR(200),
    UnderTopicId INT,
    TopicSrNo INT,
    IsActive TINYINT(1),
    CreatedBy INT
)//

CREATE OR REPLACE PROCEDURE uspTopic(OpType VARCHAR(50), TopicId INT, TopicDescription VARCHAR(200), UnderTopicId INT, TopicSrNo INT,
    IsActive TINYINT(1), CreatedBy INT, SearchBy VARCHAR(200), Search VARCHAR(200))
BEGIN
    -- A topic sits under the topic UnderTopicId names (0: a main topic).
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblTopic (TopicDescription, UnderTopicId, TopicSrNo, IsActive, CreatedBy)
        VALUES (TopicDescription, UnderTopicId, TopicSrNo, IsActive, CreatedBy);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblTopic t SET t.TopicDescription = TopicDescription, t.UnderTopicId = UnderTopicId,
            t.TopicSrNo = TopicSrNo, t.IsActive = IsActive
        WHERE t.TopicId = TopicId;
        SELECT TopicId;
    WHEN 'Delete' THEN
        DELETE FROM tblTopic WHERE tblTopic.TopicId = TopicId;
        SELECT TopicId;
    WHEN 'SAll' THEN
        SELECT t.*, u.TopicDescription AS UnderTopic FROM tblTopic t LEFT JOIN tblTopic u ON u.TopicId = t.UnderTopicId
        WHERE t.TopicDescription LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY t.TopicDescription;
    WHEN 'S' THEN
        SELECT * FROM tblTopic t WHERE t.TopicId = TopicId;
    WHEN 'GD' THEN
        SELECT t.TopicId, t.TopicDescription FROM tblTopic t
        WHERE t.TopicDescription LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY t.TopicDescription;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblTopic t WHERE t.TopicId <> IFNULL(TopicId, 0) AND t.TopicDescription = TopicDescription);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblLectureTopic (
    LectureTopicId INT AUTO_INCREMENT PRIMARY KEY,
    LectureTopicDescription VARCHAR(200),
    UnderLectureTopicId INT,
    LectureTopicSrNo INT,
    IsActive TINYINT(1),
    CreatedBy INT
)//

CREATE OR REPLACE PROCEDURE uspLectureTopic(OpType VARCHAR(50), LectureTopicId INT, LectureTopicDescription VARCHAR(200),
    UnderLectureTopicId INT, LectureTopicSrNo INT, IsActive TINYINT(1), CreatedBy INT,
    SearchBy VARCHAR(200), Search VARCHAR(200))
BEGIN
    -- A topic sits under the topic UnderLectureTopicId names (0: a main topic).
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblLectureTopic (LectureTopicDescription, UnderLectureTopicId, LectureTopicSrNo, IsActive, CreatedBy)
        VALUES (LectureTopicDescription, UnderLectureTopicId, LectureTopicSrNo, IsActive, CreatedBy);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblLectureTopic t SET t.LectureTopicDescription = LectureTopicDescription,
            t.UnderLectureTopicId = UnderLectureTopicId, t.LectureTopicSrNo = LectureTopicSrNo,
            t.IsActive = IsActive
        WHERE t.LectureTopicId = LectureTopicId;
        SELECT LectureTopicId;
    WHEN 'Delete' THEN
        DELETE FROM tblLectureTopic WHERE tblLectureTopic.LectureTopicId = LectureTopicId;
        SELECT LectureTopicId;
    WHEN 'SAll' THEN
        SELECT t.*, u.LectureTopicDescription AS UnderLectureTopic FROM tblLectureTopic t LEFT JOIN tblLectureTopic u ON u.LectureTopicId = t.UnderLectureTopicId
        WHERE t.LectureTopicDescription LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY t.LectureTopicDescription;
    WHEN 'S' THEN
        SELECT * FROM tblLectureTopic t WHERE t.LectureTopicId = LectureTopicId;
    WHEN 'GD' THEN
        SELECT t.LectureTopicId, t.LectureTopicDescription FROM tblLectureTopic t
        WHERE t.LectureTopicDescription LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY t.LectureTopicDescription;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblLectureTopic t WHERE t.LectureTopicId <> IFNULL(LectureTopicId, 0) AND t.LectureTopicDescription = LectureTopicDescription);
        SELECT vExists AS IsExists;
    END CASE;
END//

-- ---------------------------------------------------------------- Lecture groups, notes groups, notes and videos
CREATE TABLE IF NOT EXISTS tblLectureGroup (
    LectureGroupId INT AUTO_INCREMENT PRIMARY KEY,
    LectureGroupName VARCHAR(200)
)//

CREATE OR REPLACE PROCEDURE uspLectureGroup(OpType VARCHAR(50), LectureGroupId INT, LectureGroupName VARCHAR(200), SearchBy VARCHAR(200),
    Search VARCHAR(200))
BEGIN
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblLectureGroup (LectureGroupName)
        VALUES (LectureGroupName);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblLectureGroup g SET g.LectureGroupName = LectureGroupName
        WHERE g.LectureGroupId = LectureGroupId;
        SELECT LectureGroupId;
    WHEN 'Delete' THEN
        DELETE FROM tblLectureGroup WHERE tblLectureGroup.LectureGroupId = LectureGroupId;
        SELECT LectureGroupId;
    WHEN 'SAll' THEN
        SELECT g.* FROM tblLectureGroup g
        WHERE g.LectureGroupName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY g.LectureGroupName;
    WHEN 'S' THEN
        SELECT * FROM tblLectureGroup g WHERE g.LectureGroupId = LectureGroupId;
    WHEN 'GD' THEN
        SELECT g.LectureGroupId, g.LectureGroupName FROM tblLectureGroup g
        WHERE g.LectureGroupName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY g.LectureGroupName;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblNotesGroup (
    NotesGroupId INT AUTO_INCREMENT PRIMARY KEY,
    NotesGroupName VARCHAR(200)
)//

CREATE OR REPLACE PROCEDURE uspNotesGroup(OpType VARCHAR(50), NotesGroupId INT, NotesGroupName VARCHAR(200), SearchBy VARCHAR(200),
    Search VARCHAR(200))
BEGIN
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblNotesGroup (NotesGroupName)
        VALUES (NotesGroupName);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblNotesGroup g SET g.NotesGroupName = NotesGroupName
        WHERE g.NotesGroupId = NotesGroupId;
        SELECT NotesGroupId;
    WHEN 'Delete' THEN
        DELETE FROM tblNotesGroup WHERE tblNotesGroup.NotesGroupId = NotesGroupId;
        SELECT NotesGroupId;
    WHEN 'SAll' THEN
        SELECT g.* FROM tblNotesGroup g
        WHERE g.NotesGroupName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY g.NotesGroupName;
    WHEN 'S' THEN
        SELECT * FROM tblNotesGroup g WHERE g.NotesGroupId = NotesGroupId;
    WHEN 'GD' THEN
        SELECT g.NotesGroupId, g.NotesGroupName FROM tblNotesGroup g
        WHERE g.NotesGroupName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY g.NotesGroupName;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblNotes (
    NotesId INT AUTO_INCREMENT PRIMARY KEY,
    NotesDescription TEXT,
    Category VARCHAR(200),
    TopicId INT,
    SrNo INT,
    IsActive TINYINT(1),
    CreatedBy INT,
    AvailableTo VARCHAR(200),
    NotesGroupId INT
)//

CREATE OR REPLACE PROCEDURE uspNotes(OpType VARCHAR(50), NotesId INT, NotesDescription TEXT, Category VARCHAR(200), TopicId INT, SrNo INT,
    IsActive TINYINT(1), CreatedBy INT, AvailableTo VARCHAR(200), NotesGroupId INT,
    Search VARCHAR(200))
BEGIN
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblNotes (NotesDescription, Category, TopicId, SrNo, IsActive, CreatedBy, AvailableTo, NotesGroupId)
        VALUES (NotesDescription, Category, TopicId, SrNo, IsActive, CreatedBy, AvailableTo, NotesGroupId);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblNotes n SET n.NotesDescription = NotesDescription, n.Category = Category, n.TopicId = TopicId,
            n.SrNo = SrNo, n.IsActive = IsActive, n.AvailableTo = AvailableTo,
            n.NotesGroupId = NotesGroupId
        WHERE n.NotesId = NotesId;
        SELECT NotesId;
    WHEN 'Delete' THEN
        DELETE FROM tblNotes WHERE tblNotes.NotesId = NotesId;
        SELECT NotesId;
    WHEN 'S' THEN
        SELECT * FROM tblNotes n WHERE n.NotesId = NotesId;
    WHEN 'GD' THEN
        SELECT n.NotesId, n.NotesDescription FROM tblNotes n
        WHERE n.NotesDescription LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY n.NotesDescription;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspNotesSearch(OpType VARCHAR(50), SearchBy VARCHAR(200))
BEGIN
    SELECT n.*, t.TopicDescription, g.NotesGroupName FROM tblNotes n LEFT JOIN tblTopic t ON t.TopicId = n.TopicId LEFT JOIN tblNotesGroup g ON g.NotesGroupId = n.NotesGroupId
        WHERE n.NotesDescription LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY n.NotesDescription;
END//

CREATE TABLE IF NOT EXISTS tblVideo (
    VideoId INT AUTO_INCREMENT PRIMARY KEY,
    SrNo INT,
    LectureTopicId INT,
    AttachType VARCHAR(200),
    VideoURL VARCHAR(500),
    VideoDescription VARCHAR(500),
    IsActive TINYINT(1),
    CreatedBy INT,
    AvailableTo VARCHAR(200)
)//

CREATE OR REPLACE PROCEDURE uspVideo(OpType VARCHAR(50), VideoId INT, SrNo INT, LectureTopicId INT, AttachType VARCHAR(200),
    VideoURL VARCHAR(500), VideoDescription VARCHAR(500), IsActive TINYINT(1), CreatedBy INT,
    AvailableTo VARCHAR(200), Search VARCHAR(200))
BEGIN
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblVideo (SrNo, LectureTopicId, AttachType, VideoURL, VideoDescription, IsActive, CreatedBy, AvailableTo)
        VALUES (SrNo, LectureTopicId, AttachType, VideoURL, VideoDescription, IsActive, CreatedBy, AvailableTo);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblVideo v SET v.SrNo = SrNo, v.LectureTopicId = LectureTopicId, v.AttachType = AttachType,
            v.VideoURL = VideoURL, v.VideoDescription = VideoDescription, v.IsActive = IsActive,
            v.AvailableTo = AvailableTo
        WHERE v.VideoId = VideoId;
        SELECT VideoId;
    WHEN 'Delete' THEN
        DELETE FROM tblVideo WHERE tblVideo.VideoId = VideoId;
        SELECT VideoId;
    WHEN 'S' THEN
        SELECT * FROM tblVideo v WHERE v.VideoId = VideoId;
    WHEN 'GD' THEN
        SELECT v.VideoId, v.VideoDescription FROM tblVideo v
        WHERE v.VideoDescription LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY v.VideoDescription;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspVideoSearch(OpType VARCHAR(50), SearchBy VARCHAR(200))
BEGIN
    SELECT v.*, t.LectureTopicDescription FROM tblVideo v LEFT JOIN tblLectureTopic t ON t.LectureTopicId = v.LectureTopicId
        WHERE v.VideoDescription LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY v.VideoDescription;
END//

-- ---------------------------------------------------------------- Questions
CREATE TABLE IF NOT EXISTS tblQuestion (
    QuestionId INT AUTO_INCREMENT PRIMARY KEY,
    SubjectId INT,
    Question TEXT,
    IsImage TINYINT(1),
    ImageURL VARCHAR(500),
    Option1 VARCHAR(500),
    Option2 VARCHAR(500),
    Option3 VARCHAR(500),
    Option4 VARCHAR(500),
    RightAnswer VARCHAR(200),
    TopicId INT,
    IsFreePaid TINYINT(1),
    IsUserType TINYINT(1),
    IsActive TINYINT(1),
    CreatedBy INT,
    UpdatedBy INT,
    DeletedBy INT,
    IsDeleted TINYINT(1) NOT NULL DEFAULT 0
)//

CREATE OR REPLACE PROCEDURE uspQuestion(OpType VARCHAR(50), QuestionId INT, SubjectId INT, Question TEXT, IsImage TINYINT(1),
    ImageURL VARCHAR(500), Option1 VARCHAR(500), Option2 VARCHAR(500), Option3 VARCHAR(500),
    Option4 VARCHAR(500), RightAnswer VARCHAR(200), TopicId INT, IsFreePaid TINYINT(1),
    IsUserType TINYINT(1), IsActive TINYINT(1), CreatedBy INT, UpdatedBy INT, DeletedBy INT,
    Search VARCHAR(200))
BEGIN
    -- Delete marks the row deleted, with DeletedBy; the reads skip deleted rows. IsExists: the same question in the same subject; the bean sends each apostrophe doubled.
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblQuestion (SubjectId, Question, IsImage, ImageURL, Option1, Option2, Option3, Option4, RightAnswer, TopicId, IsFreePaid, IsUserType, IsActive, CreatedBy, UpdatedBy, DeletedBy)
        VALUES (SubjectId, Question, IsImage, ImageURL, Option1, Option2, Option3, Option4, RightAnswer, TopicId, IsFreePaid, IsUserType, IsActive, CreatedBy, UpdatedBy, DeletedBy);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblQuestion q SET q.SubjectId = SubjectId, q.Question = Question, q.IsImage = IsImage, q.ImageURL = ImageURL,
            q.Option1 = Option1, q.Option2 = Option2, q.Option3 = Option3, q.Option4 = Option4,
            q.RightAnswer = RightAnswer, q.TopicId = TopicId, q.IsFreePaid = IsFreePaid,
            q.IsUserType = IsUserType, q.IsActive = IsActive, q.UpdatedBy = UpdatedBy
        WHERE q.QuestionId = QuestionId;
        SELECT QuestionId;
    WHEN 'Delete' THEN
        UPDATE tblQuestion q SET q.IsDeleted = 1, q.DeletedBy = DeletedBy WHERE q.QuestionId = QuestionId;
        SELECT QuestionId;
    WHEN 'SAll' THEN
        SELECT q.* FROM tblQuestion q WHERE q.IsDeleted = 0 AND q.Question LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY q.QuestionId;
    WHEN 'S' THEN
        SELECT * FROM tblQuestion q WHERE q.QuestionId = QuestionId AND q.IsDeleted = 0;
    WHEN 'GD' THEN
        SELECT q.QuestionId, q.Question FROM tblQuestion q
        WHERE q.IsDeleted = 0 AND q.Question LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY q.Question;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblQuestion q WHERE q.IsDeleted = 0 AND q.QuestionId <> IFNULL(QuestionId, 0) AND q.SubjectId = SubjectId AND q.Question = REPLACE(Question, '''''', ''''));
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblQuestionExam (
    QuestionId INT AUTO_INCREMENT PRIMARY KEY,
    SubjectId INT,
    Question TEXT,
    IsImage TINYINT(1),
    ImageURL VARCHAR(500),
    Option1 VARCHAR(500),
    Option2 VARCHAR(500),
    Option3 VARCHAR(500),
    Option4 VARCHAR(500),
    RightAnswer VARCHAR(200),
    SrNo INT,
    IsActive TINYINT(1),
    CreatedBy INT,
    UpdatedBy INT,
    DeletedBy INT,
    IsDeleted TINYINT(1) NOT NULL DEFAULT 0
)//

CREATE OR REPLACE PROCEDURE uspQuestionExam(OpType VARCHAR(50), QuestionId INT, SubjectId INT, Question TEXT, IsImage TINYINT(1),
    ImageURL VARCHAR(500), Option1 VARCHAR(500), Option2 VARCHAR(500), Option3 VARCHAR(500),
    Option4 VARCHAR(500), RightAnswer VARCHAR(200), SrNo INT, IsActive TINYINT(1), CreatedBy INT,
    UpdatedBy INT, DeletedBy INT, Search VARCHAR(200))
BEGIN
    -- Delete marks the row deleted, with DeletedBy; the reads skip deleted rows. IsExists: the same question in the same subject; the bean sends each apostrophe doubled.
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblQuestionExam (SubjectId, Question, IsImage, ImageURL, Option1, Option2, Option3, Option4, RightAnswer, SrNo, IsActive, CreatedBy, UpdatedBy, DeletedBy)
        VALUES (SubjectId, Question, IsImage, ImageURL, Option1, Option2, Option3, Option4, RightAnswer, SrNo, IsActive, CreatedBy, UpdatedBy, DeletedBy);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblQuestionExam q SET q.SubjectId = SubjectId, q.Question = Question, q.IsImage = IsImage, q.ImageURL = ImageURL,
            q.Option1 = Option1, q.Option2 = Option2, q.Option3 = Option3, q.Option4 = Option4,
            q.RightAnswer = RightAnswer, q.SrNo = SrNo, q.IsActive = IsActive,
            q.UpdatedBy = UpdatedBy
        WHERE q.QuestionId = QuestionId;
        SELECT QuestionId;
    WHEN 'Delete' THEN
        UPDATE tblQuestionExam q SET q.IsDeleted = 1, q.DeletedBy = DeletedBy WHERE q.QuestionId = QuestionId;
        SELECT QuestionId;
    WHEN 'SAll' THEN
        SELECT q.* FROM tblQuestionExam q WHERE q.IsDeleted = 0 AND q.Question LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY q.QuestionId;
    WHEN 'S' THEN
        SELECT * FROM tblQuestionExam q WHERE q.QuestionId = QuestionId AND q.IsDeleted = 0;
    WHEN 'GD' THEN
        SELECT q.QuestionId, q.Question FROM tblQuestionExam q
        WHERE q.IsDeleted = 0 AND q.Question LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY q.Question;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblQuestionExam q WHERE q.IsDeleted = 0 AND q.QuestionId <> IFNULL(QuestionId, 0) AND q.SubjectId = SubjectId AND q.Question = REPLACE(Question, '''''', ''''));
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblQuestionMega (
    QuestionId INT AUTO_INCREMENT PRIMARY KEY,
    SubjectId INT,
    Question TEXT,
    IsImage TINYINT(1),
    ImageURL VARCHAR(500),
    Option1 VARCHAR(500),
    Option2 VARCHAR(500),
    Option3 VARCHAR(500),
    Option4 VARCHAR(500),
    RightAnswer VARCHAR(200),
    SrNo INT,
    IsActive TINYINT(1),
    CreatedBy INT,
    UpdatedBy INT,
    DeletedBy INT,
    IsDeleted TINYINT(1) NOT NULL DEFAULT 0
)//

CREATE OR REPLACE PROCEDURE uspQuestionMega(OpType VARCHAR(50), QuestionId INT, SubjectId INT, Question TEXT, IsImage TINYINT(1),
    ImageURL VARCHAR(500), Option1 VARCHAR(500), Option2 VARCHAR(500), Option3 VARCHAR(500),
    Option4 VARCHAR(500), RightAnswer VARCHAR(200), SrNo INT, IsActive TINYINT(1), CreatedBy INT,
    UpdatedBy INT, DeletedBy INT, Search VARCHAR(200))
BEGIN
    -- Delete marks the row deleted, with DeletedBy; the reads skip deleted rows. IsExists: the same question in the same subject; the bean sends each apostrophe doubled.
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblQuestionMega (SubjectId, Question, IsImage, ImageURL, Option1, Option2, Option3, Option4, RightAnswer, SrNo, IsActive, CreatedBy, UpdatedBy, DeletedBy)
        VALUES (SubjectId, Question, IsImage, ImageURL, Option1, Option2, Option3, Option4, RightAnswer, SrNo, IsActive, CreatedBy, UpdatedBy, DeletedBy);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblQuestionMega q SET q.SubjectId = SubjectId, q.Question = Question, q.IsImage = IsImage, q.ImageURL = ImageURL,
            q.Option1 = Option1, q.Option2 = Option2, q.Option3 = Option3, q.Option4 = Option4,
            q.RightAnswer = RightAnswer, q.SrNo = SrNo, q.IsActive = IsActive,
            q.UpdatedBy = UpdatedBy
        WHERE q.QuestionId = QuestionId;
        SELECT QuestionId;
    WHEN 'Delete' THEN
        UPDATE tblQuestionMega q SET q.IsDeleted = 1, q.DeletedBy = DeletedBy WHERE q.QuestionId = QuestionId;
        SELECT QuestionId;
    WHEN 'SAll' THEN
        SELECT q.* FROM tblQuestionMega q WHERE q.IsDeleted = 0 AND q.Question LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY q.QuestionId;
    WHEN 'S' THEN
        SELECT * FROM tblQuestionMega q WHERE q.QuestionId = QuestionId AND q.IsDeleted = 0;
    WHEN 'GD' THEN
        SELECT q.QuestionId, q.Question FROM tblQuestionMega q
        WHERE q.IsDeleted = 0 AND q.Question LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY q.Question;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblQuestionMega q WHERE q.IsDeleted = 0 AND q.QuestionId <> IFNULL(QuestionId, 0) AND q.SubjectId = SubjectId AND q.Question = REPLACE(Question, '''''', ''''));
        SELECT vExists AS IsExists;
    END CASE;
END//

-- ---------------------------------------------------------------- Quiz types and quizzes
CREATE TABLE IF NOT EXISTS tblQuizType (
    QuizTypeId INT AUTO_INCREMENT PRIMARY KEY,
    Category VARCHAR(200),
    QuizTypeName VARCHAR(200),
    Factor DECIMAL(18,2),
    TotalQuestion INT,
    QuizPrice DECIMAL(18,2),
    QuizWinningPrice DECIMAL(18,2),
    IntervalSecond INT,
    IsActive TINYINT(1),
    CreatedBy INT
)//

CREATE OR REPLACE PROCEDURE uspQuizType(OpType VARCHAR(50), QuizTypeId INT, Category VARCHAR(200), QuizTypeName VARCHAR(200),
    Factor DECIMAL(18,2), TotalQuestion INT, QuizPrice DECIMAL(18,2), QuizWinningPrice DECIMAL(18,2),
    IntervalSecond INT, IsActive TINYINT(1), CreatedBy INT, SearchBy VARCHAR(200),
    Search VARCHAR(200), Name VARCHAR(200))
BEGIN
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblQuizType (Category, QuizTypeName, Factor, TotalQuestion, QuizPrice, QuizWinningPrice, IntervalSecond, IsActive, CreatedBy)
        VALUES (Category, QuizTypeName, Factor, TotalQuestion, QuizPrice, QuizWinningPrice, IntervalSecond, IsActive, CreatedBy);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblQuizType q SET q.Category = Category, q.QuizTypeName = QuizTypeName, q.Factor = Factor,
            q.TotalQuestion = TotalQuestion, q.QuizPrice = QuizPrice,
            q.QuizWinningPrice = QuizWinningPrice, q.IntervalSecond = IntervalSecond,
            q.IsActive = IsActive
        WHERE q.QuizTypeId = QuizTypeId;
        SELECT QuizTypeId;
    WHEN 'Delete' THEN
        DELETE FROM tblQuizType WHERE tblQuizType.QuizTypeId = QuizTypeId;
        SELECT QuizTypeId;
    WHEN 'SAll' THEN
        SELECT q.* FROM tblQuizType q
        WHERE q.QuizTypeName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY q.QuizTypeName;
    WHEN 'S' THEN
        SELECT * FROM tblQuizType q WHERE q.QuizTypeId = QuizTypeId;
    WHEN 'GD' THEN
        SELECT q.QuizTypeId, q.QuizTypeName FROM tblQuizType q
        WHERE q.QuizTypeName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY q.QuizTypeName;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblQuizType q WHERE q.QuizTypeId <> IFNULL(QuizTypeId, 0) AND q.QuizTypeName = Name);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblQuizType_Subject (
    QuizType_SubjectId INT AUTO_INCREMENT PRIMARY KEY,
    QuizTypeId INT,
    SrNo INT,
    SubjectId INT,
    TotalQuestion INT
)//

CREATE OR REPLACE PROCEDURE uspQuizType_Subject(OpType VARCHAR(50), QuizType_SubjectId INT, QuizTypeId INT, SrNo INT, SubjectId INT,
    TotalQuestion INT, SearchBy VARCHAR(200))
BEGIN
    -- S: the subjects of the quiz type QuizTypeId.
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblQuizType_Subject (QuizTypeId, SrNo, SubjectId, TotalQuestion)
        VALUES (QuizTypeId, SrNo, SubjectId, TotalQuestion);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblQuizType_Subject qs SET qs.QuizTypeId = QuizTypeId, qs.SrNo = SrNo, qs.SubjectId = SubjectId,
            qs.TotalQuestion = TotalQuestion
        WHERE qs.QuizType_SubjectId = QuizType_SubjectId;
        SELECT QuizType_SubjectId;
    WHEN 'Delete' THEN
        DELETE FROM tblQuizType_Subject WHERE tblQuizType_Subject.QuizType_SubjectId = QuizType_SubjectId;
        SELECT QuizType_SubjectId;
    WHEN 'S' THEN
        SELECT qs.*, s.SubjectName FROM tblQuizType_Subject qs LEFT JOIN tblSubject s ON s.SubjectId = qs.SubjectId
        WHERE qs.QuizTypeId = QuizTypeId ORDER BY qs.SrNo;
    WHEN 'SAll' THEN
        SELECT qs.*, q.QuizTypeName, s.SubjectName FROM tblQuizType_Subject qs
        LEFT JOIN tblQuizType q ON q.QuizTypeId = qs.QuizTypeId LEFT JOIN tblSubject s ON s.SubjectId = qs.SubjectId
        WHERE CONCAT_WS(' ', q.QuizTypeName, s.SubjectName) LIKE CONCAT('%', IFNULL(SearchBy, ''), '%')
        ORDER BY q.QuizTypeName, qs.SrNo;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblUser (
    UserId INT AUTO_INCREMENT PRIMARY KEY,
    UserName VARCHAR(200),
    EmailId VARCHAR(200),
    MobileNo VARCHAR(20),
    Password VARCHAR(200),
    RegisteredBy VARCHAR(200),
    IsActive TINYINT(1)
)//

CREATE TABLE IF NOT EXISTS tblQuiz (
    QuizId INT AUTO_INCREMENT PRIMARY KEY,
    QuizTypeId INT,
    FinishedOn DATETIME
)//

CREATE TABLE IF NOT EXISTS tblQuizUser (
    QuizUserId INT AUTO_INCREMENT PRIMARY KEY,
    QuizId INT,
    UserId INT,
    JoinedOn DATETIME
)//

CREATE TABLE IF NOT EXISTS tblQuizResult (
    QuizResultId INT AUTO_INCREMENT PRIMARY KEY,
    QuizId INT,
    UserId INT,
    RightAnswer INT,
    WrongAnswer INT,
    Score DECIMAL(18,2)
)//

CREATE OR REPLACE PROCEDURE uspQuiz(OpType VARCHAR(50), QuizId INT, QuizTypeId INT, FinishedOn DATETIME)
BEGIN
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblQuiz (QuizTypeId, FinishedOn)
        VALUES (QuizTypeId, FinishedOn);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblQuiz z SET z.QuizTypeId = QuizTypeId, z.FinishedOn = FinishedOn
        WHERE z.QuizId = QuizId;
        SELECT QuizId;
    WHEN 'Delete' THEN
        DELETE FROM tblQuiz WHERE tblQuiz.QuizId = QuizId;
        SELECT QuizId;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspQuizSearch(SearchBy VARCHAR(200))
BEGIN
    SELECT z.*, q.QuizTypeName FROM tblQuiz z LEFT JOIN tblQuizType q ON q.QuizTypeId = z.QuizTypeId
    WHERE q.QuizTypeName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY z.QuizId;
END//

CREATE OR REPLACE PROCEDURE uspQuizUserSearch(SearchBy VARCHAR(200))
BEGIN
    -- The quizzes' users, by quiz type or user name.
    SELECT x.QuizUserId, x.QuizId, x.UserId, x.JoinedOn, q.QuizTypeName, u.UserName FROM tblQuizUser x
    JOIN tblQuiz z ON z.QuizId = x.QuizId LEFT JOIN tblQuizType q ON q.QuizTypeId = z.QuizTypeId
    LEFT JOIN tblUser u ON u.UserId = x.UserId
    WHERE CONCAT_WS(' ', q.QuizTypeName, u.UserName) LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY x.QuizId, x.UserId;
END//

CREATE OR REPLACE PROCEDURE uspQuizResultSearch(SearchBy VARCHAR(200))
BEGIN
    -- The quizzes' results, by quiz type or user name.
    SELECT x.QuizResultId, x.QuizId, x.UserId, x.RightAnswer, x.WrongAnswer, x.Score, q.QuizTypeName, u.UserName FROM tblQuizResult x
    JOIN tblQuiz z ON z.QuizId = x.QuizId LEFT JOIN tblQuizType q ON q.QuizTypeId = z.QuizTypeId
    LEFT JOIN tblUser u ON u.UserId = x.UserId
    WHERE CONCAT_WS(' ', q.QuizTypeName, u.UserName) LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY x.QuizId, x.UserId;
END//

-- ---------------------------------------------------------------- Exams
CREATE TABLE IF NOT EXISTS tblExam (
    ExamId INT AUTO_INCREMENT PRIMARY KEY,
    ExamName VARCHAR(200),
    Description VARCHAR(500),
    SrNo INT,
    ExamAmount DECIMAL(18,2),
    Instruction TEXT,
    CreatedBy INT
)//

CREATE OR REPLACE PROCEDURE uspExam(OpType VARCHAR(50), ExamId INT, ExamName VARCHAR(200), Description VARCHAR(500), SrNo INT,
    ExamAmount DECIMAL(18,2), Instruction TEXT, CreatedBy INT, Search VARCHAR(200))
BEGIN
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblExam (ExamName, Description, SrNo, ExamAmount, Instruction, CreatedBy)
        VALUES (ExamName, Description, SrNo, ExamAmount, Instruction, CreatedBy);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblExam e SET e.ExamName = ExamName, e.Description = Description, e.SrNo = SrNo,
            e.ExamAmount = ExamAmount, e.Instruction = Instruction
        WHERE e.ExamId = ExamId;
        SELECT ExamId;
    WHEN 'Delete' THEN
        DELETE FROM tblExam WHERE tblExam.ExamId = ExamId;
        SELECT ExamId;
    WHEN 'S' THEN
        SELECT * FROM tblExam e WHERE e.ExamId = ExamId;
    WHEN 'GD' THEN
        SELECT e.ExamId, e.ExamName FROM tblExam e
        WHERE e.ExamName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY e.ExamName;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblExam e WHERE e.ExamId <> IFNULL(ExamId, 0) AND e.ExamName = ExamName);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspExamSearch(OpType VARCHAR(50), SearchBy VARCHAR(200))
BEGIN
    SELECT e.* FROM tblExam e
        WHERE e.ExamName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY e.ExamName;
END//

CREATE TABLE IF NOT EXISTS tblExamSubject (
    ExamSubjectId INT AUTO_INCREMENT PRIMARY KEY,
    ExamId INT,
    SubjectId INT,
    TotalAttempt INT,
    ExamDate DATETIME,
    RightAnswer DECIMAL(18,2),
    WrongAnswer DECIMAL(18,2),
    ExamMinute INT,
    ExamQuestions INT,
    StartInstruction TEXT,
    IsFree TINYINT(1),
    AvailableTo VARCHAR(200),
    UserId INT,
    ExamGroupId INT
)//

CREATE OR REPLACE PROCEDURE uspExamSubject(OpType VARCHAR(50), ExamSubjectId INT, ExamId INT, SubjectId INT, TotalAttempt INT,
    ExamDate DATETIME, RightAnswer DECIMAL(18,2), WrongAnswer DECIMAL(18,2), ExamMinute INT,
    ExamQuestions INT, StartInstruction TEXT, IsFree TINYINT(1), AvailableTo VARCHAR(200),
    UserId INT, ExamGroupId INT, Search VARCHAR(200))
BEGIN
    -- S: the subjects of the exam ExamId; GD: the exams' subjects by name.
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblExamSubject (ExamId, SubjectId, TotalAttempt, ExamDate, RightAnswer, WrongAnswer, ExamMinute, ExamQuestions, StartInstruction, IsFree, AvailableTo, UserId, ExamGroupId)
        VALUES (ExamId, SubjectId, TotalAttempt, ExamDate, RightAnswer, WrongAnswer, ExamMinute, ExamQuestions, StartInstruction, IsFree, AvailableTo, UserId, ExamGroupId);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblExamSubject es SET es.ExamId = ExamId, es.SubjectId = SubjectId, es.TotalAttempt = TotalAttempt,
            es.ExamDate = ExamDate, es.RightAnswer = RightAnswer, es.WrongAnswer = WrongAnswer,
            es.ExamMinute = ExamMinute, es.ExamQuestions = ExamQuestions,
            es.StartInstruction = StartInstruction, es.IsFree = IsFree,
            es.AvailableTo = AvailableTo, es.UserId = UserId, es.ExamGroupId = ExamGroupId
        WHERE es.ExamSubjectId = ExamSubjectId;
        SELECT ExamSubjectId;
    WHEN 'Delete' THEN
        DELETE FROM tblExamSubject WHERE tblExamSubject.ExamSubjectId = ExamSubjectId;
        SELECT ExamSubjectId;
    WHEN 'S' THEN
        SELECT es.*, s.SubjectName FROM tblExamSubject es LEFT JOIN tblSubjectExam s ON s.SubjectId = es.SubjectId
        WHERE es.ExamId = ExamId ORDER BY es.ExamDate;
    WHEN 'GD' THEN
        SELECT es.ExamSubjectId, s.SubjectName FROM tblExamSubject es JOIN tblSubjectExam s ON s.SubjectId = es.SubjectId
        WHERE s.SubjectName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY s.SubjectName;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblExamSubjectSection (
    ExamSubjectSectionId INT AUTO_INCREMENT PRIMARY KEY,
    ExamId INT,
    SubjectId INT,
    SectionName VARCHAR(200),
    FromQuestion INT,
    ToQuestion INT
)//

CREATE OR REPLACE PROCEDURE uspExamSubjectSection(OpType VARCHAR(50), ExamSubjectSectionId INT, ExamId INT, SubjectId INT, SectionName VARCHAR(200),
    FromQuestion INT, ToQuestion INT)
BEGIN
    -- S: the sections of subject SubjectId in exam ExamId.
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblExamSubjectSection (ExamId, SubjectId, SectionName, FromQuestion, ToQuestion)
        VALUES (ExamId, SubjectId, SectionName, FromQuestion, ToQuestion);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblExamSubjectSection x SET x.ExamId = ExamId, x.SubjectId = SubjectId, x.SectionName = SectionName,
            x.FromQuestion = FromQuestion, x.ToQuestion = ToQuestion
        WHERE x.ExamSubjectSectionId = ExamSubjectSectionId;
        SELECT ExamSubjectSectionId;
    WHEN 'Delete' THEN
        DELETE FROM tblExamSubjectSection WHERE tblExamSubjectSection.ExamSubjectSectionId = ExamSubjectSectionId;
        SELECT ExamSubjectSectionId;
    WHEN 'S' THEN
        SELECT * FROM tblExamSubjectSection x WHERE x.ExamId = ExamId AND x.SubjectId = SubjectId ORDER BY x.FromQuestion;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblExamQuiz (
    ExamQuizId INT AUTO_INCREMENT PRIMARY KEY,
    ExamId INT,
    UserId INT,
    SubjectId INT
)//

CREATE OR REPLACE PROCEDURE uspExamQuiz(OpType VARCHAR(50), ExamQuizId INT, ExamId INT, UserId INT, SubjectId INT)
BEGIN
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblExamQuiz (ExamId, UserId, SubjectId)
        VALUES (ExamId, UserId, SubjectId);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblExamQuiz q SET q.ExamId = ExamId, q.UserId = UserId, q.SubjectId = SubjectId
        WHERE q.ExamQuizId = ExamQuizId;
        SELECT ExamQuizId;
    WHEN 'Delete' THEN
        DELETE FROM tblExamQuiz WHERE tblExamQuiz.ExamQuizId = ExamQuizId;
        SELECT ExamQuizId;
    WHEN 'S' THEN
        SELECT * FROM tblExamQuiz q WHERE q.ExamQuizId = ExamQuizId;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspExamQuizSearch(OpType VARCHAR(50), SearchBy VARCHAR(200))
BEGIN
    -- An exam quiz is found by its exam, subject or user name.
    SELECT q.*, e.ExamName, s.SubjectName, u.UserName FROM tblExamQuiz q LEFT JOIN tblExam e ON e.ExamId = q.ExamId
    LEFT JOIN tblSubjectExam s ON s.SubjectId = q.SubjectId LEFT JOIN tblUser u ON u.UserId = q.UserId
    WHERE CONCAT_WS(' ', e.ExamName, s.SubjectName, u.UserName) LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY q.ExamQuizId;
END//

CREATE TABLE IF NOT EXISTS tblExamGroup (
    ExamGroupId INT AUTO_INCREMENT PRIMARY KEY,
    ExamGroupName VARCHAR(200)
)//

CREATE OR REPLACE PROCEDURE uspExamGroup(OpType VARCHAR(50), ExamGroupId INT, ExamGroupName VARCHAR(200), SearchBy VARCHAR(200),
    Search VARCHAR(200))
BEGIN
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblExamGroup (ExamGroupName)
        VALUES (ExamGroupName);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblExamGroup g SET g.ExamGroupName = ExamGroupName
        WHERE g.ExamGroupId = ExamGroupId;
        SELECT ExamGroupId;
    WHEN 'Delete' THEN
        DELETE FROM tblExamGroup WHERE tblExamGroup.ExamGroupId = ExamGroupId;
        SELECT ExamGroupId;
    WHEN 'SAll' THEN
        SELECT g.* FROM tblExamGroup g
        WHERE g.ExamGroupName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY g.ExamGroupName;
    WHEN 'S' THEN
        SELECT * FROM tblExamGroup g WHERE g.ExamGroupId = ExamGroupId;
    WHEN 'GD' THEN
        SELECT g.ExamGroupId, g.ExamGroupName FROM tblExamGroup g
        WHERE g.ExamGroupName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY g.ExamGroupName;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblMegaQuizGroup (
    MegaQuizGroupId INT AUTO_INCREMENT PRIMARY KEY,
    MegaQuizGroupName VARCHAR(200)
)//

CREATE OR REPLACE PROCEDURE uspMegaQuizGroup(OpType VARCHAR(50), MegaQuizGroupId INT, MegaQuizGroupName VARCHAR(200), SearchBy VARCHAR(200),
    Search VARCHAR(200))
BEGIN
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblMegaQuizGroup (MegaQuizGroupName)
        VALUES (MegaQuizGroupName);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblMegaQuizGroup g SET g.MegaQuizGroupName = MegaQuizGroupName
        WHERE g.MegaQuizGroupId = MegaQuizGroupId;
        SELECT MegaQuizGroupId;
    WHEN 'Delete' THEN
        DELETE FROM tblMegaQuizGroup WHERE tblMegaQuizGroup.MegaQuizGroupId = MegaQuizGroupId;
        SELECT MegaQuizGroupId;
    WHEN 'SAll' THEN
        SELECT g.* FROM tblMegaQuizGroup g
        WHERE g.MegaQuizGroupName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY g.MegaQuizGroupName;
    WHEN 'S' THEN
        SELECT * FROM tblMegaQuizGroup g WHERE g.MegaQuizGroupId = MegaQuizGroupId;
    WHEN 'GD' THEN
        SELECT g.MegaQuizGroupId, g.MegaQuizGroupName FROM tblMegaQuizGroup g
        WHERE g.MegaQuizGroupName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY g.MegaQuizGroupName;
    END CASE;
END//

-- ---------------------------------------------------------------- Mega quizzes
CREATE TABLE IF NOT EXISTS tblExamMega (
    MegaExamId INT AUTO_INCREMENT PRIMARY KEY,
    SubjectId INT,
    ExamType VARCHAR(200),
    ExamDate DATETIME,
    FromSrNo INT,
    ToSrNo INT,
    AvailableTo VARCHAR(200),
    MegaQuizGroupId INT,
    TotalQuestion INT,
    ContestOption1 VARCHAR(200),
    ContestOption2 VARCHAR(200),
    ContestOption3 VARCHAR(200),
    ContestOption4 VARCHAR(200),
    ContestOption5 VARCHAR(200),
    ContestOption6 VARCHAR(200),
    ContestOption7 VARCHAR(200),
    IsEveryDay TINYINT(1)
)//

CREATE OR REPLACE PROCEDURE uspExamMega(OpType VARCHAR(50), MegaExamId INT, SubjectId INT, ExamType VARCHAR(200), ExamDate DATETIME,
    FromSrNo INT, ToSrNo INT, AvailableTo VARCHAR(200), MegaQuizGroupId INT, TotalQuestion INT,
    ContestOption1 VARCHAR(200), ContestOption2 VARCHAR(200), ContestOption3 VARCHAR(200),
    ContestOption4 VARCHAR(200), ContestOption5 VARCHAR(200), ContestOption6 VARCHAR(200),
    ContestOption7 VARCHAR(200), IsEveryDay TINYINT(1), SearchBy VARCHAR(200), Search VARCHAR(200))
BEGIN
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblExamMega (SubjectId, ExamType, ExamDate, FromSrNo, ToSrNo, AvailableTo, MegaQuizGroupId, TotalQuestion, ContestOption1, ContestOption2, ContestOption3, ContestOption4, ContestOption5, ContestOption6, ContestOption7, IsEveryDay)
        VALUES (SubjectId, ExamType, ExamDate, FromSrNo, ToSrNo, AvailableTo, MegaQuizGroupId, TotalQuestion, ContestOption1, ContestOption2, ContestOption3, ContestOption4, ContestOption5, ContestOption6, ContestOption7, IsEveryDay);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblExamMega m SET m.SubjectId = SubjectId, m.ExamType = ExamType, m.ExamDate = ExamDate,
            m.FromSrNo = FromSrNo, m.ToSrNo = ToSrNo, m.AvailableTo = AvailableTo,
            m.MegaQuizGroupId = MegaQuizGroupId, m.TotalQuestion = TotalQuestion,
            m.ContestOption1 = ContestOption1, m.ContestOption2 = ContestOption2,
            m.ContestOption3 = ContestOption3, m.ContestOption4 = ContestOption4,
            m.ContestOption5 = ContestOption5, m.ContestOption6 = ContestOption6,
            m.ContestOption7 = ContestOption7, m.IsEveryDay = IsEveryDay
        WHERE m.MegaExamId = MegaExamId;
        SELECT MegaExamId;
    WHEN 'Delete' THEN
        DELETE FROM tblExamMega WHERE tblExamMega.MegaExamId = MegaExamId;
        SELECT MegaExamId;
    WHEN 'SAll' THEN
        SELECT m.*, s.SubjectName FROM tblExamMega m LEFT JOIN tblSubjectMega s ON s.SubjectId = m.SubjectId
        WHERE m.ExamType LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY m.ExamType;
    WHEN 'S' THEN
        SELECT * FROM tblExamMega m WHERE m.MegaExamId = MegaExamId;
    WHEN 'GD' THEN
        SELECT m.MegaExamId, m.ExamType FROM tblExamMega m
        WHERE m.ExamType LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY m.ExamType;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblExamMegaContest (
    Exam_MegaContestId INT AUTO_INCREMENT PRIMARY KEY,
    MegaExamId INT,
    IsFree TINYINT(1),
    EntryFee DECIMAL(18,2),
    ZenritixFee DECIMAL(18,2),
    SpotCount INT,
    SpotMemberCount INT,
    WinnerCount INT,
    WinnerAmount DECIMAL(18,2),
    IsSingleContest TINYINT(1),
    TotalQuestion INT,
    QuestionTimer INT,
    Rules TEXT,
    RulesHTML TEXT
)//

CREATE OR REPLACE PROCEDURE uspExamMegaContest(OpType VARCHAR(50), Exam_MegaContestId INT, MegaExamId INT, IsFree TINYINT(1),
    EntryFee DECIMAL(18,2), ZenritixFee DECIMAL(18,2), SpotCount INT, SpotMemberCount INT,
    WinnerCount INT, WinnerAmount DECIMAL(18,2), IsSingleContest TINYINT(1), TotalQuestion INT,
    QuestionTimer INT, Rules TEXT, RulesHTML TEXT)
BEGIN
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblExamMegaContest (MegaExamId, IsFree, EntryFee, ZenritixFee, SpotCount, SpotMemberCount, WinnerCount, WinnerAmount, IsSingleContest, TotalQuestion, QuestionTimer, Rules, RulesHTML)
        VALUES (MegaExamId, IsFree, EntryFee, ZenritixFee, SpotCount, SpotMemberCount, WinnerCount, WinnerAmount, IsSingleContest, TotalQuestion, QuestionTimer, Rules, RulesHTML);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblExamMegaContest c SET c.MegaExamId = MegaExamId, c.IsFree = IsFree, c.EntryFee = EntryFee,
            c.ZenritixFee = ZenritixFee, c.SpotCount = SpotCount,
            c.SpotMemberCount = SpotMemberCount, c.WinnerCount = WinnerCount,
            c.WinnerAmount = WinnerAmount, c.IsSingleContest = IsSingleContest,
            c.TotalQuestion = TotalQuestion, c.QuestionTimer = QuestionTimer, c.Rules = Rules,
            c.RulesHTML = RulesHTML
        WHERE c.Exam_MegaContestId = Exam_MegaContestId;
        SELECT Exam_MegaContestId;
    WHEN 'Delete' THEN
        DELETE FROM tblExamMegaContest WHERE tblExamMegaContest.Exam_MegaContestId = Exam_MegaContestId;
        SELECT Exam_MegaContestId;
    WHEN 'S' THEN
        SELECT * FROM tblExamMegaContest c WHERE c.Exam_MegaContestId = Exam_MegaContestId;
    END CASE;
END//

-- ---------------------------------------------------------------- Packages
CREATE TABLE IF NOT EXISTS tblPackage (
    PackageId INT AUTO_INCREMENT PRIMARY KEY,
    PackageName VARCHAR(200),
    Price DECIMAL(18,2),
    IsActive TINYINT(1),
    CreatedBy INT
)//

CREATE OR REPLACE PROCEDURE uspPackage(OpType VARCHAR(50), PackageId INT, PackageName VARCHAR(200), Price DECIMAL(18,2),
    IsActive TINYINT(1), CreatedBy INT, SearchBy VARCHAR(200), Search VARCHAR(200),
    Name VARCHAR(200))
BEGIN
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblPackage (PackageName, Price, IsActive, CreatedBy)
        VALUES (PackageName, Price, IsActive, CreatedBy);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblPackage p SET p.PackageName = PackageName, p.Price = Price, p.IsActive = IsActive
        WHERE p.PackageId = PackageId;
        SELECT PackageId;
    WHEN 'Delete' THEN
        DELETE FROM tblPackage WHERE tblPackage.PackageId = PackageId;
        SELECT PackageId;
    WHEN 'SAll' THEN
        SELECT p.* FROM tblPackage p
        WHERE p.PackageName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY p.PackageName;
    WHEN 'S' THEN
        SELECT * FROM tblPackage p WHERE p.PackageId = PackageId;
    WHEN 'GD' THEN
        SELECT p.PackageId, p.PackageName FROM tblPackage p
        WHERE p.PackageName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY p.PackageName;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblPackage p WHERE p.PackageId <> IFNULL(PackageId, 0) AND p.PackageName = Name);
        SELECT vExists AS IsExists;
    END CASE;
END//

-- ---------------------------------------------------------------- Logins, roles and rights
CREATE TABLE IF NOT EXISTS tblLogin (
    LoginId INT AUTO_INCREMENT PRIMARY KEY,
    LoginName VARCHAR(200),
    EmailId VARCHAR(200),
    LoginPassword VARCHAR(200),
    UserRoleId INT,
    IsActive TINYINT(1),
    SubjectId INT,
    TopicId INT
)//

CREATE OR REPLACE PROCEDURE uspLogin(OpType VARCHAR(50), LoginId INT, LoginName VARCHAR(200), EmailId VARCHAR(200),
    LoginPassword VARCHAR(200), UserRoleId INT, IsActive TINYINT(1), SubjectId INT, TopicId INT,
    Search VARCHAR(200))
BEGIN
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblLogin (LoginName, EmailId, LoginPassword, UserRoleId, IsActive, SubjectId, TopicId)
        VALUES (LoginName, EmailId, LoginPassword, UserRoleId, IsActive, SubjectId, TopicId);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblLogin l SET l.LoginName = LoginName, l.EmailId = EmailId, l.LoginPassword = LoginPassword,
            l.UserRoleId = UserRoleId, l.IsActive = IsActive, l.SubjectId = SubjectId,
            l.TopicId = TopicId
        WHERE l.LoginId = LoginId;
        SELECT LoginId;
    WHEN 'Delete' THEN
        DELETE FROM tblLogin WHERE tblLogin.LoginId = LoginId;
        SELECT LoginId;
    WHEN 'S' THEN
        SELECT * FROM tblLogin l WHERE l.LoginId = LoginId;
    WHEN 'GD' THEN
        SELECT l.LoginId, l.LoginName FROM tblLogin l
        WHERE l.LoginName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY l.LoginName;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblLogin l WHERE l.LoginId <> IFNULL(LoginId, 0) AND l.EmailId = EmailId);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspLoginSearch(SearchBy VARCHAR(200))
BEGIN
    -- A login is found by its name or e-mail.
    SELECT l.*, r.UserRoleName FROM tblLogin l LEFT JOIN tblUserRole r ON r.UserRoleId = l.UserRoleId
    WHERE CONCAT_WS(' ', l.LoginName, l.EmailId) LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY l.LoginName;
END//

CREATE TABLE IF NOT EXISTS tblUserRole (
    UserRoleId INT AUTO_INCREMENT PRIMARY KEY,
    UserRoleName VARCHAR(200),
    UserRoleDesc VARCHAR(500),
    IsActive TINYINT(1)
)//

CREATE OR REPLACE PROCEDURE uspUserRole(OpType VARCHAR(50), UserRoleId INT, UserRoleName VARCHAR(200), UserRoleDesc VARCHAR(500),
    IsActive TINYINT(1), Search VARCHAR(200))
BEGIN
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblUserRole (UserRoleName, UserRoleDesc, IsActive)
        VALUES (UserRoleName, UserRoleDesc, IsActive);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblUserRole r SET r.UserRoleName = UserRoleName, r.UserRoleDesc = UserRoleDesc, r.IsActive = IsActive
        WHERE r.UserRoleId = UserRoleId;
        SELECT UserRoleId;
    WHEN 'Delete' THEN
        DELETE FROM tblUserRole WHERE tblUserRole.UserRoleId = UserRoleId;
        SELECT UserRoleId;
    WHEN 'S' THEN
        SELECT * FROM tblUserRole r WHERE r.UserRoleId = UserRoleId;
    WHEN 'GD' THEN
        SELECT r.UserRoleId, r.UserRoleName FROM tblUserRole r
        WHERE r.UserRoleName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY r.UserRoleName;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblUserRole r WHERE r.UserRoleId <> IFNULL(UserRoleId, 0) AND r.UserRoleName = UserRoleName);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspUserRoleSearch(OpType VARCHAR(50), SearchBy VARCHAR(200))
BEGIN
    -- RoleForm: the rights each role holds on each form (menu).
    CASE OpType
    WHEN 'SAll' THEN
        SELECT r.* FROM tblUserRole r
        WHERE r.UserRoleName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY r.UserRoleName;
    WHEN 'RoleForm' THEN
        SELECT r.UserRoleId, r.UserRoleName, g.MenuName, g.IsView, g.IsSave, g.IsUpdate, g.IsDelete, g.IsExport,
            g.IsPrint, g.IsDownload
        FROM tblUserRole r JOIN tblUserRights g ON g.UserRoleId = r.UserRoleId
        WHERE r.UserRoleName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY r.UserRoleName, g.MenuName;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblUserRights (
    UserRightsId INT AUTO_INCREMENT PRIMARY KEY,
    UserRoleId INT,
    MenuName VARCHAR(200),
    IsView TINYINT(1),
    IsSave TINYINT(1),
    IsUpdate TINYINT(1),
    IsDelete TINYINT(1),
    IsExport TINYINT(1),
    IsPrint TINYINT(1),
    IsDownload TINYINT(1)
)//

CREATE OR REPLACE PROCEDURE uspUserRights(OpType VARCHAR(50), UserRoleId INT, MenuName VARCHAR(200), IsView TINYINT(1), IsSave TINYINT(1),
    IsUpdate TINYINT(1), IsDelete TINYINT(1), IsExport TINYINT(1), IsPrint TINYINT(1),
    IsDownload TINYINT(1))
BEGIN
    -- A right is the role's (UserRoleId) on one form (MenuName); S: the rights of the role.
    DECLARE vId INT;
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblUserRights (UserRoleId, MenuName, IsView, IsSave, IsUpdate, IsDelete, IsExport, IsPrint, IsDownload)
        VALUES (UserRoleId, MenuName, IsView, IsSave, IsUpdate, IsDelete, IsExport, IsPrint, IsDownload);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblUserRights g SET g.IsView = IsView, g.IsSave = IsSave, g.IsUpdate = IsUpdate, g.IsDelete = IsDelete,
            g.IsExport = IsExport, g.IsPrint = IsPrint, g.IsDownload = IsDownload
        WHERE g.UserRoleId = UserRoleId AND g.MenuName = MenuName;
        SELECT g.UserRightsId FROM tblUserRights g WHERE g.UserRoleId = UserRoleId AND g.MenuName = MenuName;
    WHEN 'Delete' THEN
        SET vId = (SELECT g.UserRightsId FROM tblUserRights g WHERE g.UserRoleId = UserRoleId AND g.MenuName = MenuName LIMIT 1);
        DELETE FROM tblUserRights WHERE tblUserRights.UserRoleId = UserRoleId AND tblUserRights.MenuName = MenuName;
        SELECT vId;
    WHEN 'S' THEN
        SELECT * FROM tblUserRights g WHERE g.UserRoleId = UserRoleId ORDER BY g.MenuName;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspUserRightsSearch(OpType VARCHAR(50), SearchBy VARCHAR(200))
BEGIN
    -- A right is found by its role or form name.
    SELECT g.*, r.UserRoleName FROM tblUserRights g LEFT JOIN tblUserRole r ON r.UserRoleId = g.UserRoleId
    WHERE CONCAT_WS(' ', r.UserRoleName, g.MenuName) LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY r.UserRoleName, g.MenuName;
END//

-- ---------------------------------------------------------------- Users
CREATE OR REPLACE PROCEDURE uspUser(OpType VARCHAR(50), UserId INT, UserName VARCHAR(200), EmailId VARCHAR(200), MobileNo VARCHAR(20),
    Password VARCHAR(200), RegisteredBy VARCHAR(200), IsActive TINYINT(1), Search VARCHAR(200))
BEGIN
    -- A user registers with an e-mail: Update and Delete find the user by EmailId; GetDataWeb: users registered by 'Web'.
    DECLARE vExists TINYINT(1);
    DECLARE vId INT;
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblUser (UserName, EmailId, MobileNo, Password, RegisteredBy, IsActive)
        VALUES (UserName, EmailId, MobileNo, Password, RegisteredBy, IsActive);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblUser u SET u.UserName = UserName, u.MobileNo = MobileNo, u.Password = Password,
            u.RegisteredBy = RegisteredBy, u.IsActive = IsActive
        WHERE u.EmailId = EmailId;
        SELECT u.UserId FROM tblUser u WHERE u.EmailId = EmailId;
    WHEN 'Delete' THEN
        SET vId = (SELECT u.UserId FROM tblUser u WHERE u.EmailId = EmailId LIMIT 1);
        DELETE FROM tblUser WHERE tblUser.EmailId = EmailId;
        SELECT vId;
    WHEN 'GetData' THEN
        SELECT * FROM tblUser u WHERE CONCAT_WS(' ', u.UserName, u.EmailId, u.MobileNo) LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY u.UserName;
    WHEN 'GetDataWeb' THEN
        SELECT * FROM tblUser u WHERE u.RegisteredBy = 'Web' AND CONCAT_WS(' ', u.UserName, u.EmailId, u.MobileNo) LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY u.UserName;
    WHEN 'S' THEN
        SELECT * FROM tblUser u WHERE u.UserId = UserId;
    WHEN 'GD' THEN
        SELECT u.UserId, u.UserName FROM tblUser u
        WHERE u.UserName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY u.UserName;
    WHEN 'GDEmail' THEN
        SELECT u.UserId, u.EmailId FROM tblUser u
        WHERE u.EmailId LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY u.EmailId;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblUser u WHERE u.UserId <> IFNULL(UserId, 0) AND u.EmailId = EmailId);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblUserEducation (
    UserEducationId INT AUTO_INCREMENT PRIMARY KEY,
    UserId INT,
    Degree VARCHAR(200),
    Institute VARCHAR(200),
    PassingYear INT
)//

CREATE OR REPLACE PROCEDURE uspUserEducation(OpType VARCHAR(50), UserId INT)
BEGIN
    CASE OpType
    WHEN 'S' THEN
        SELECT * FROM tblUserEducation x WHERE x.UserId = UserId ORDER BY x.UserEducationId;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblUserExperience (
    UserExperienceId INT AUTO_INCREMENT PRIMARY KEY,
    UserId INT,
    Company VARCHAR(200),
    Designation VARCHAR(200),
    Years DECIMAL(18,2)
)//

CREATE OR REPLACE PROCEDURE uspUserExperience(OpType VARCHAR(50), UserId INT)
BEGIN
    CASE OpType
    WHEN 'S' THEN
        SELECT * FROM tblUserExperience x WHERE x.UserId = UserId ORDER BY x.UserExperienceId;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblUserTransaction (
    UserTransactionId INT AUTO_INCREMENT PRIMARY KEY,
    UserId INT,
    TransactionDate DATETIME,
    Amount DECIMAL(18,2),
    Remarks VARCHAR(500)
)//

CREATE OR REPLACE PROCEDURE uspGetUserTransaction(SearchBy VARCHAR(200))
BEGIN
    -- The users' transactions, found by user name or e-mail.
    SELECT x.*, u.UserName, u.EmailId FROM tblUserTransaction x JOIN tblUser u ON u.UserId = x.UserId
    WHERE CONCAT_WS(' ', u.UserName, u.EmailId) LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY x.TransactionDate DESC;
END//

CREATE TABLE IF NOT EXISTS tblUserWeb (
    UserWebId INT AUTO_INCREMENT PRIMARY KEY,
    UserName VARCHAR(200),
    EmailId VARCHAR(200),
    MobileNo VARCHAR(20),
    CollegeName VARCHAR(200),
    AcademicYear VARCHAR(20)
)//

CREATE OR REPLACE PROCEDURE uspUserWeb(OpType VARCHAR(50), UserWebId INT, UserName VARCHAR(200), EmailId VARCHAR(200), MobileNo VARCHAR(20),
    CollegeName VARCHAR(200), AcademicYear VARCHAR(20), Search VARCHAR(200))
BEGIN
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblUserWeb (UserName, EmailId, MobileNo, CollegeName, AcademicYear)
        VALUES (UserName, EmailId, MobileNo, CollegeName, AcademicYear);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblUserWeb w SET w.UserName = UserName, w.EmailId = EmailId, w.MobileNo = MobileNo,
            w.CollegeName = CollegeName, w.AcademicYear = AcademicYear
        WHERE w.UserWebId = UserWebId;
        SELECT UserWebId;
    WHEN 'Delete' THEN
        DELETE FROM tblUserWeb WHERE tblUserWeb.UserWebId = UserWebId;
        SELECT UserWebId;
    WHEN 'GetDataWeb' THEN
        SELECT * FROM tblUserWeb w
        WHERE CONCAT_WS(' ', w.UserName, w.EmailId, w.MobileNo) LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY w.UserName;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblUserWeb w WHERE w.UserWebId <> IFNULL(UserWebId, 0) AND w.EmailId = EmailId);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblUserLecture (
    UserLectureId INT AUTO_INCREMENT PRIMARY KEY,
    UserName VARCHAR(200),
    EmailId VARCHAR(200),
    MobileNo VARCHAR(20),
    CollegeName VARCHAR(200),
    Password VARCHAR(200),
    IsEmailVerified TINYINT(1),
    IsActive TINYINT(1)
)//

CREATE OR REPLACE PROCEDURE uspUserLecture(OpType VARCHAR(50), UserLectureId INT, UserName VARCHAR(200), EmailId VARCHAR(200),
    MobileNo VARCHAR(20), CollegeName VARCHAR(200), Password VARCHAR(200),
    IsEmailVerified TINYINT(1), IsActive TINYINT(1), Search VARCHAR(200))
BEGIN
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblUserLecture (UserName, EmailId, MobileNo, CollegeName, Password, IsEmailVerified, IsActive)
        VALUES (UserName, EmailId, MobileNo, CollegeName, Password, IsEmailVerified, IsActive);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblUserLecture l SET l.UserName = UserName, l.EmailId = EmailId, l.MobileNo = MobileNo,
            l.CollegeName = CollegeName, l.Password = Password,
            l.IsEmailVerified = IsEmailVerified, l.IsActive = IsActive
        WHERE l.UserLectureId = UserLectureId;
        SELECT UserLectureId;
    WHEN 'Delete' THEN
        DELETE FROM tblUserLecture WHERE tblUserLecture.UserLectureId = UserLectureId;
        SELECT UserLectureId;
    WHEN 'SAll' THEN
        SELECT * FROM tblUserLecture l
        WHERE CONCAT_WS(' ', l.UserName, l.EmailId) LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY l.UserName;
    WHEN 'S' THEN
        SELECT * FROM tblUserLecture l WHERE l.UserLectureId = UserLectureId;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblUserLecture l WHERE l.UserLectureId <> IFNULL(UserLectureId, 0) AND l.EmailId = EmailId);
        SELECT vExists AS IsExists;
    END CASE;
END//

-- ---------------------------------------------------------------- Notifications and versions
CREATE TABLE IF NOT EXISTS tblNotification (
    NotificationId INT AUTO_INCREMENT PRIMARY KEY,
    UserId INT,
    AppHeading VARCHAR(200),
    Title VARCHAR(200),
    Remarks VARCHAR(500),
    AppIconPath VARCHAR(500),
    ImagePath VARCHAR(500),
    NotificationType VARCHAR(200),
    IsSent TINYINT(1),
    SendDate DATETIME,
    KeyParameter VARCHAR(200),
    IsEveryDay TINYINT(1)
)//

CREATE OR REPLACE PROCEDURE uspNotification(OpType VARCHAR(50), NotificationId INT, UserId INT, AppHeading VARCHAR(200), Title VARCHAR(200),
    Remarks VARCHAR(500), AppIconPath VARCHAR(500), ImagePath VARCHAR(500),
    NotificationType VARCHAR(200), IsSent TINYINT(1), SendDate DATETIME, KeyParameter VARCHAR(200),
    IsEveryDay TINYINT(1), SearchBy VARCHAR(200))
BEGIN
    -- IsExists: the same heading for the same user.
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblNotification (UserId, AppHeading, Title, Remarks, AppIconPath, ImagePath, NotificationType, IsSent, SendDate, KeyParameter, IsEveryDay)
        VALUES (UserId, AppHeading, Title, Remarks, AppIconPath, ImagePath, NotificationType, IsSent, SendDate, KeyParameter, IsEveryDay);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblNotification n SET n.UserId = UserId, n.AppHeading = AppHeading, n.Title = Title, n.Remarks = Remarks,
            n.AppIconPath = AppIconPath, n.ImagePath = ImagePath,
            n.NotificationType = NotificationType, n.IsSent = IsSent, n.SendDate = SendDate,
            n.KeyParameter = KeyParameter, n.IsEveryDay = IsEveryDay
        WHERE n.NotificationId = NotificationId;
        SELECT NotificationId;
    WHEN 'Delete' THEN
        DELETE FROM tblNotification WHERE tblNotification.NotificationId = NotificationId;
        SELECT NotificationId;
    WHEN 'SAll' THEN
        SELECT n.* FROM tblNotification n
        WHERE n.AppHeading LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY n.AppHeading;
    WHEN 'S' THEN
        SELECT * FROM tblNotification n WHERE n.NotificationId = NotificationId;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblNotification n WHERE n.NotificationId <> IFNULL(NotificationId, 0) AND n.UserId = UserId AND n.AppHeading = AppHeading);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblVersion (
    VersionId INT AUTO_INCREMENT PRIMARY KEY,
    VersionNo VARCHAR(50),
    VersionName VARCHAR(200),
    VersionDate DATETIME,
    VersionPoints TEXT,
    VersionPath VARCHAR(500),
    CreatedBy INT
)//

CREATE OR REPLACE PROCEDURE uspVersion(OpType VARCHAR(50), VersionId INT, VersionNo VARCHAR(50), VersionName VARCHAR(200),
    VersionDate DATETIME, VersionPoints TEXT, VersionPath VARCHAR(500), CreatedBy INT,
    SearchBy VARCHAR(200), Search VARCHAR(200))
BEGIN
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblVersion (VersionNo, VersionName, VersionDate, VersionPoints, VersionPath, CreatedBy)
        VALUES (VersionNo, VersionName, VersionDate, VersionPoints, VersionPath, CreatedBy);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblVersion v SET v.VersionNo = VersionNo, v.VersionName = VersionName, v.VersionDate = VersionDate,
            v.VersionPoints = VersionPoints, v.VersionPath = VersionPath
        WHERE v.VersionId = VersionId;
        SELECT VersionId;
    WHEN 'Delete' THEN
        DELETE FROM tblVersion WHERE tblVersion.VersionId = VersionId;
        SELECT VersionId;
    WHEN 'GetDataByVersion' THEN
        SELECT * FROM tblVersion v WHERE v.VersionNo = VersionNo;
    WHEN 'SAll' THEN
        SELECT v.* FROM tblVersion v
        WHERE v.VersionNo LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY v.VersionNo;
    WHEN 'S' THEN
        SELECT * FROM tblVersion v WHERE v.VersionId = VersionId;
    WHEN 'GD' THEN
        SELECT v.VersionId, v.VersionNo FROM tblVersion v
        WHERE v.VersionNo LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY v.VersionNo;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblVersion v WHERE v.VersionId <> IFNULL(VersionId, 0) AND v.VersionNo = VersionNo);
        SELECT vExists AS IsExists;
    END CASE;
END//

-- ---------------------------------------------------------------- Terms, CMS pages, FAQ and help
CREATE TABLE IF NOT EXISTS tblTerms (
    TermsId INT AUTO_INCREMENT PRIMARY KEY,
    Remarks TEXT
)//

CREATE OR REPLACE PROCEDURE uspTerms(OpType VARCHAR(50), TermsId INT, Remarks TEXT, SearchBy VARCHAR(200))
BEGIN
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblTerms (Remarks)
        VALUES (Remarks);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblTerms t SET t.Remarks = Remarks
        WHERE t.TermsId = TermsId;
        SELECT TermsId;
    WHEN 'Delete' THEN
        DELETE FROM tblTerms WHERE tblTerms.TermsId = TermsId;
        SELECT TermsId;
    WHEN 'SAll' THEN
        SELECT t.* FROM tblTerms t
        WHERE t.Remarks LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY t.Remarks;
    WHEN 'S' THEN
        SELECT * FROM tblTerms t WHERE t.TermsId = TermsId;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblCMS (
    CMSId INT AUTO_INCREMENT PRIMARY KEY,
    CMSName VARCHAR(200),
    CMSContent TEXT,
    CreatedBy INT
)//

CREATE OR REPLACE PROCEDURE uspCMS(OpType VARCHAR(50), CMSId INT, CMSName VARCHAR(200), CMSContent TEXT, CreatedBy INT,
    SearchBy VARCHAR(200))
BEGIN
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblCMS (CMSName, CMSContent, CreatedBy)
        VALUES (CMSName, CMSContent, CreatedBy);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblCMS c SET c.CMSName = CMSName, c.CMSContent = CMSContent
        WHERE c.CMSId = CMSId;
        SELECT CMSId;
    WHEN 'Delete' THEN
        DELETE FROM tblCMS WHERE tblCMS.CMSId = CMSId;
        SELECT CMSId;
    WHEN 'SAll' THEN
        SELECT c.* FROM tblCMS c
        WHERE c.CMSName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY c.CMSName;
    WHEN 'S' THEN
        SELECT * FROM tblCMS c WHERE c.CMSId = CMSId;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblFAQ (
    FAQId INT AUTO_INCREMENT PRIMARY KEY,
    Question TEXT,
    Answer TEXT,
    IsActive TINYINT(1),
    CreatedBy INT,
    UpdatedBy INT,
    DeletedBy INT,
    IsDeleted TINYINT(1) NOT NULL DEFAULT 0
)//

CREATE OR REPLACE PROCEDURE uspFAQ(OpType VARCHAR(50), FAQId INT, Question TEXT, Answer TEXT, IsActive TINYINT(1), CreatedBy INT,
    UpdatedBy INT, DeletedBy INT)
BEGIN
    -- Delete marks the row deleted, with DeletedBy; the reads skip deleted rows.
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblFAQ (Question, Answer, IsActive, CreatedBy, UpdatedBy, DeletedBy)
        VALUES (Question, Answer, IsActive, CreatedBy, UpdatedBy, DeletedBy);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblFAQ f SET f.Question = Question, f.Answer = Answer, f.IsActive = IsActive, f.UpdatedBy = UpdatedBy
        WHERE f.FAQId = FAQId;
        SELECT FAQId;
    WHEN 'Delete' THEN
        UPDATE tblFAQ f SET f.IsDeleted = 1, f.DeletedBy = DeletedBy WHERE f.FAQId = FAQId;
        SELECT FAQId;
    WHEN 'S' THEN
        SELECT * FROM tblFAQ f WHERE f.FAQId = FAQId AND f.IsDeleted = 0;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspFAQSearch(OpType VARCHAR(50), SearchBy VARCHAR(200))
BEGIN
    SELECT f.* FROM tblFAQ f
        WHERE f.IsDeleted = 0 AND f.Question LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY f.Question;
END//

CREATE TABLE IF NOT EXISTS tblHelp (
    HelpId INT AUTO_INCREMENT PRIMARY KEY,
    HelpQuestion TEXT,
    HelpAnswer TEXT,
    IsActive TINYINT(1)
)//

CREATE OR REPLACE PROCEDURE uspHelp(OpType VARCHAR(50), HelpId INT, HelpQuestion TEXT, HelpAnswer TEXT, IsActive TINYINT(1))
BEGIN
    -- IsExists: the same question with the same answer.
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblHelp (HelpQuestion, HelpAnswer, IsActive)
        VALUES (HelpQuestion, HelpAnswer, IsActive);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblHelp h SET h.HelpQuestion = HelpQuestion, h.HelpAnswer = HelpAnswer, h.IsActive = IsActive
        WHERE h.HelpId = HelpId;
        SELECT HelpId;
    WHEN 'Delete' THEN
        DELETE FROM tblHelp WHERE tblHelp.HelpId = HelpId;
        SELECT HelpId;
    WHEN 'S' THEN
        SELECT * FROM tblHelp h WHERE h.HelpId = HelpId;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblHelp h WHERE h.HelpId <> IFNULL(HelpId, 0) AND h.HelpQuestion = HelpQuestion AND h.HelpAnswer = HelpAnswer);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspHelpSearch(OpType VARCHAR(50), SearchBy VARCHAR(200))
BEGIN
    SELECT h.* FROM tblHelp h
        WHERE h.HelpQuestion LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY h.HelpQuestion;
END//

-- ---------------------------------------------------------------- Error log
CREATE TABLE IF NOT EXISTS tblprjErrors (
    ErrorId INT AUTO_INCREMENT PRIMARY KEY,
    FormName VARCHAR(200),
    FunctionName VARCHAR(200),
    FilePath VARCHAR(500),
    ErrorDate DATETIME,
    IsSent TINYINT(1),
    ErrorMessage TEXT,
    ErrorSource VARCHAR(500),
    ErrorStack TEXT,
    ErrorInnerEx TEXT,
    ErrorData TEXT
)//

CREATE OR REPLACE PROCEDURE usp_prjErrors(OpType VARCHAR(50), ErrorId INT, FormName VARCHAR(200), FunctionName VARCHAR(200),
    FilePath VARCHAR(500), ErrorDate DATETIME, IsSent TINYINT(1), ErrorMessage TEXT,
    ErrorSource VARCHAR(500), ErrorStack TEXT, ErrorInnerEx TEXT, ErrorData TEXT)
BEGIN
    -- EC: an error with this stack is logged already.
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblprjErrors (FormName, FunctionName, FilePath, ErrorDate, IsSent, ErrorMessage, ErrorSource, ErrorStack, ErrorInnerEx, ErrorData)
        VALUES (FormName, FunctionName, FilePath, ErrorDate, IsSent, ErrorMessage, ErrorSource, ErrorStack, ErrorInnerEx, ErrorData);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblprjErrors e SET e.FormName = FormName, e.FunctionName = FunctionName, e.FilePath = FilePath,
            e.ErrorDate = ErrorDate, e.IsSent = IsSent, e.ErrorMessage = ErrorMessage,
            e.ErrorSource = ErrorSource, e.ErrorStack = ErrorStack, e.ErrorInnerEx = ErrorInnerEx,
            e.ErrorData = ErrorData
        WHERE e.ErrorId = ErrorId;
        SELECT ErrorId;
    WHEN 'Delete' THEN
        DELETE FROM tblprjErrors WHERE tblprjErrors.ErrorId = ErrorId;
        SELECT ErrorId;
    WHEN 'EC' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblprjErrors e WHERE e.ErrorStack = ErrorStack);
        SELECT vExists AS IsExists;
    END CASE;
END//

-- ---------------------------------------------------------------- E-mail settings, templates and schedules
CREATE TABLE IF NOT EXISTS tblEmailSettings (
    EmailSettingsId INT AUTO_INCREMENT PRIMARY KEY,
    EmailId VARCHAR(200),
    CmpId INT,
    SMTPServer VARCHAR(200),
    SMTPUserName VARCHAR(200),
    SMTPPassword VARCHAR(200),
    SMTPPort INT,
    EnableSSL TINYINT(1),
    LoginId INT
)//

CREATE OR REPLACE PROCEDURE uspEmailSettings(OpType VARCHAR(50), EmailSettingsId INT, EmailId VARCHAR(200), CmpId INT, SMTPServer VARCHAR(200),
    SMTPUserName VARCHAR(200), SMTPPassword VARCHAR(200), SMTPPort INT, EnableSSL TINYINT(1),
    LoginId INT)
BEGIN
    -- The site keeps one settings row: IsExists is true when another row is there.
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblEmailSettings (EmailId, CmpId, SMTPServer, SMTPUserName, SMTPPassword, SMTPPort, EnableSSL, LoginId)
        VALUES (EmailId, CmpId, SMTPServer, SMTPUserName, SMTPPassword, SMTPPort, EnableSSL, LoginId);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblEmailSettings m SET m.EmailId = EmailId, m.CmpId = CmpId, m.SMTPServer = SMTPServer,
            m.SMTPUserName = SMTPUserName, m.SMTPPassword = SMTPPassword, m.SMTPPort = SMTPPort,
            m.EnableSSL = EnableSSL, m.LoginId = LoginId
        WHERE m.EmailSettingsId = EmailSettingsId;
        SELECT EmailSettingsId;
    WHEN 'Delete' THEN
        DELETE FROM tblEmailSettings WHERE tblEmailSettings.EmailSettingsId = EmailSettingsId;
        SELECT EmailSettingsId;
    WHEN 'S' THEN
        SELECT * FROM tblEmailSettings m WHERE m.EmailSettingsId = EmailSettingsId;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblEmailSettings m WHERE m.EmailSettingsId <> IFNULL(EmailSettingsId, 0));
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspEmailSettingsSearch(OpType VARCHAR(50), SearchBy VARCHAR(200))
BEGIN
    -- RoleForm: the settings with the login (user) they belong to, found by login name.
    CASE OpType
    WHEN 'SAll' THEN
        SELECT m.* FROM tblEmailSettings m
        WHERE m.EmailId LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY m.EmailId;
    WHEN 'RoleForm' THEN
        SELECT m.*, l.LoginName FROM tblEmailSettings m JOIN tblLogin l ON l.LoginId = m.LoginId
        WHERE l.LoginName LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY l.LoginName;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblEmailTemplate (
    EmailTemplateId INT AUTO_INCREMENT PRIMARY KEY,
    EmailTemplateType INT,
    ViewName VARCHAR(200),
    EmailTemplate TEXT,
    CreatedBy INT
)//

CREATE OR REPLACE PROCEDURE uspEmailTemplate(OpType VARCHAR(50), EmailTemplateId INT, EmailTemplateType INT, ViewName VARCHAR(200),
    EmailTemplate TEXT, CreatedBy INT)
BEGIN
    -- S: the template EmailTemplateId, or the templates of EmailTemplateType, whichever is passed.
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblEmailTemplate (EmailTemplateType, ViewName, EmailTemplate, CreatedBy)
        VALUES (EmailTemplateType, ViewName, EmailTemplate, CreatedBy);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblEmailTemplate t SET t.EmailTemplateType = EmailTemplateType, t.ViewName = ViewName,
            t.EmailTemplate = EmailTemplate
        WHERE t.EmailTemplateId = EmailTemplateId;
        SELECT EmailTemplateId;
    WHEN 'Delete' THEN
        DELETE FROM tblEmailTemplate WHERE tblEmailTemplate.EmailTemplateId = EmailTemplateId;
        SELECT EmailTemplateId;
    WHEN 'S' THEN
        SELECT * FROM tblEmailTemplate t WHERE (EmailTemplateId IS NULL OR t.EmailTemplateId = EmailTemplateId) AND (EmailTemplateType IS NULL OR t.EmailTemplateType = EmailTemplateType);
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspEmailTemplateSettings(OpType VARCHAR(50), EmailTemplateSettingsId INT, EmailTemplateType VARCHAR(50), Search VARCHAR(200))
BEGIN
    -- The template settings over tblEmailTemplate: GD lists the template types; IsExists: the type, sent as text ('' for 0), has another template.
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'S' THEN
        SELECT * FROM tblEmailTemplate t WHERE (EmailTemplateType IS NULL OR t.EmailTemplateType = EmailTemplateType)
            AND t.ViewName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY t.EmailTemplateType;
    WHEN 'SAll' THEN
        SELECT * FROM tblEmailTemplate t ORDER BY t.EmailTemplateType, t.ViewName;
    WHEN 'GD' THEN
        SELECT t.EmailTemplateType, t.ViewName FROM tblEmailTemplate t
        WHERE t.ViewName LIKE CONCAT('%', IFNULL(Search, ''), '%') ORDER BY t.ViewName;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblEmailTemplate t
            WHERE t.EmailTemplateId <> IFNULL(EmailTemplateSettingsId, 0) AND t.EmailTemplateType = IFNULL(NULLIF(EmailTemplateType, ''), 0));
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE TABLE IF NOT EXISTS tblEmailSchedule (
    EmailScheduleID INT AUTO_INCREMENT PRIMARY KEY,
    ScheduleDate DATETIME,
    EmailId VARCHAR(500),
    EmailSubject VARCHAR(200),
    EmailMessage TEXT,
    EmailFile VARCHAR(500),
    EmailStatus VARCHAR(200),
    EmailType VARCHAR(200),
    EmailSendBy VARCHAR(200),
    CreatedBy INT
)//

CREATE OR REPLACE PROCEDURE uspEmailSchedule(OpType VARCHAR(50), EmailScheduleID INT, ScheduleDate DATETIME, EmailId VARCHAR(500),
    EmailSubject VARCHAR(200), EmailMessage TEXT, EmailFile VARCHAR(500), EmailStatus VARCHAR(200),
    EmailType VARCHAR(200), EmailSendBy VARCHAR(200), CreatedBy INT, DataTable VARCHAR(500))
BEGIN
    -- IsExists: another schedule goes to the recipients (EmailId) that DataTable holds.
    DECLARE vExists TINYINT(1);
    CASE OpType
    WHEN 'Insert' THEN
        INSERT INTO tblEmailSchedule (ScheduleDate, EmailId, EmailSubject, EmailMessage, EmailFile, EmailStatus, EmailType, EmailSendBy, CreatedBy)
        VALUES (ScheduleDate, EmailId, EmailSubject, EmailMessage, EmailFile, EmailStatus, EmailType, EmailSendBy, CreatedBy);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblEmailSchedule e SET e.ScheduleDate = ScheduleDate, e.EmailId = EmailId, e.EmailSubject = EmailSubject,
            e.EmailMessage = EmailMessage, e.EmailFile = EmailFile, e.EmailStatus = EmailStatus,
            e.EmailType = EmailType, e.EmailSendBy = EmailSendBy
        WHERE e.EmailScheduleID = EmailScheduleID;
        SELECT EmailScheduleID;
    WHEN 'Delete' THEN
        DELETE FROM tblEmailSchedule WHERE tblEmailSchedule.EmailScheduleID = EmailScheduleID;
        SELECT EmailScheduleID;
    WHEN 'S' THEN
        SELECT * FROM tblEmailSchedule e WHERE e.EmailScheduleID = EmailScheduleID;
    WHEN 'IsExists' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblEmailSchedule e WHERE e.EmailScheduleID <> IFNULL(EmailScheduleID, 0) AND e.EmailId = DataTable);
        SELECT vExists AS IsExists;
    END CASE;
END//

CREATE OR REPLACE PROCEDURE uspEmailScheduleSearch(OpType VARCHAR(50), SearchBy VARCHAR(200))
BEGIN
    -- SAll finds a schedule by subject, RoleForm by its sender.
    CASE OpType
    WHEN 'SAll' THEN
        SELECT e.* FROM tblEmailSchedule e
        WHERE e.EmailSubject LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY e.EmailSubject;
    WHEN 'RoleForm' THEN
        SELECT e.* FROM tblEmailSchedule e
        WHERE e.EmailSendBy LIKE CONCAT('%', IFNULL(SearchBy, ''), '%') ORDER BY e.EmailSendBy;
    END CASE;
END//

-- ---------------------------------------------------------------- DB connections
CREATE TABLE IF NOT EXISTS tblDBConnections (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(200),
    ServerName VARCHAR(200),
    Authentication VARCHAR(200),
    UserID VARCHAR(200),
    Password VARCHAR(200),
    DatabaseName VARCHAR(200)
)//

CREATE OR REPLACE PROCEDURE sp_DOCDBConnections(Opr VARCHAR(50), ID INT, Name VARCHAR(200), ServerName VARCHAR(200), Authentication VARCHAR(200),
    UserID VARCHAR(200), Password VARCHAR(200), DatabaseName VARCHAR(200))
BEGIN
    DECLARE vExists TINYINT(1);
    CASE Opr
    WHEN 'Insert' THEN
        INSERT INTO tblDBConnections (Name, ServerName, Authentication, UserID, Password, DatabaseName)
        VALUES (Name, ServerName, Authentication, UserID, Password, DatabaseName);
        SELECT LAST_INSERT_ID();
    WHEN 'Update' THEN
        UPDATE tblDBConnections d SET d.Name = Name, d.ServerName = ServerName, d.Authentication = Authentication,
            d.UserID = UserID, d.Password = Password, d.DatabaseName = DatabaseName
        WHERE d.ID = ID;
        SELECT ID;
    WHEN 'Delete' THEN
        DELETE FROM tblDBConnections WHERE tblDBConnections.ID = ID;
        SELECT ID;
    WHEN 'S' THEN
        SELECT * FROM tblDBConnections d ORDER BY d.Name;
    WHEN 'N' THEN
        SET vExists = EXISTS (SELECT 1 FROM tblDBConnections d WHERE d.ID <> IFNULL(ID, 0) AND d.Name = Name);
        SELECT vExists AS IsExists;
    WHEN 'Dets' THEN
        SELECT * FROM tblDBConnections d WHERE d.ID = ID;
    END CASE;
END//

-- ---------------------------------------------------------------- Generic reads
CREATE OR REPLACE PROCEDURE usp_DMSSearch(sWhereBy VARCHAR(200), sWhere TEXT)
BEGIN
    -- The rows of the table or view sWhereBy that meet the condition sWhere (all rows when empty).
    SET @sql = CONCAT('SELECT * FROM ', sWhereBy, IF(IFNULL(sWhere, '') = '', '', CONCAT(' WHERE ', sWhere)));
    PREPARE statement FROM @sql;
    EXECUTE statement;
    DEALLOCATE PREPARE statement;
END//

CREATE OR REPLACE PROCEDURE usp_GetData(ViewName VARCHAR(200), FieldName TEXT, StartFrom INT, EndTo INT, OrderBy VARCHAR(10),
    OrderByField VARCHAR(200))
BEGIN
    -- The columns FieldName of ViewName, ordered by OrderByField (OrderBy: ASC or DESC), rows StartFrom to EndTo (from 1) when paged.
    SET @sql = CONCAT('SELECT ', FieldName, ' FROM ', ViewName,
        IF(IFNULL(OrderByField, '') = '', '', CONCAT(' ORDER BY ', OrderByField, ' ', IFNULL(OrderBy, ''))),
        IF(IFNULL(EndTo, 0) = 0, '', CONCAT(' LIMIT ', EndTo - StartFrom + 1, ' OFFSET ', StartFrom - 1)));
    PREPARE statement FROM @sql;
    EXECUTE statement;
    DEALLOCATE PREPARE statement;
END//

CREATE OR REPLACE PROCEDURE usp_GetData_Count(ViewName VARCHAR(200), FieldName TEXT)
BEGIN
    SET @sql = CONCAT('SELECT COUNT(*) AS TotalCount FROM (SELECT ', FieldName, ' FROM ', ViewName, ') x');
    PREPARE statement FROM @sql;
    EXECUTE statement;
    DEALLOCATE PREPARE statement;
END//

-- ---------------------------------------------------------------- Operator packages: licence and invoice numbers (GlobalFunctions)
CREATE TABLE IF NOT EXISTS tblOperatorPackage (
    OperatorPackageId INT AUTO_INCREMENT PRIMARY KEY,
    InvoiceNo VARCHAR(50)
)//

CREATE TABLE IF NOT EXISTS tblOperatorPackageDetail (
    OperatorPackageDetailId INT AUTO_INCREMENT PRIMARY KEY,
    LicenseNo VARCHAR(50)
)//

DELIMITER ;