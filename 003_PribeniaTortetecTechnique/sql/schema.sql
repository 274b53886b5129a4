-- Tables of the database providers of 003 (exception log, activity log, performance monitor), as their SQL
-- reads and writes them. Date_item (and the activity's Id, its insertion order) is filled by the table: the
-- providers never insert it.

CREATE TABLE IF NOT EXISTS Fwkn_Exception (
    Date_item     TIMESTAMP     NOT NULL DEFAULT LOCALTIMESTAMP,
    AppName       VARCHAR(50),
    Version       VARCHAR(50),
    Host          VARCHAR(50),
    Criticity     VARCHAR(50),
    Message       VARCHAR(2048),
    ErrorCode     INTEGER,
    Source        VARCHAR(4000),
    StackTrace    VARCHAR(4000),
    UserLogin     VARCHAR(50),
    IdApplicatif  VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS Fwkn_Activity (
    Id            BIGSERIAL     PRIMARY KEY,
    Date_item     TIMESTAMP     NOT NULL DEFAULT LOCALTIMESTAMP,
    AppName       VARCHAR(50),
    Version       VARCHAR(50),
    Host          VARCHAR(50),
    ClientId      VARCHAR(50),
    Action        VARCHAR(2048),
    Description   TEXT,
    IdApplicatif  VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS Fwkn_Performance (
    Id            VARCHAR(50)   NOT NULL PRIMARY KEY,
    ParentId      VARCHAR(50)   NOT NULL,
    Date_item     TIMESTAMP     NOT NULL DEFAULT LOCALTIMESTAMP,
    AppName       VARCHAR(50),
    Version       VARCHAR(50),
    Host          VARCHAR(50),
    ExecutionDate TIMESTAMP,
    ExecutionTime VARCHAR(50),
    Message       VARCHAR(2048)
);
