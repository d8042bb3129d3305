-- Schema of the template database valvizo.sqlite3 that ships next to VALVIZO.exe; on first run
-- VALVIZODb.Init copies it to the data folder (%ProgramData%\VALVIZO\valvizo.sqlite3).
-- The shipped valvizo.sqlite3 is made from this file:  sqlite3 valvizo.sqlite3 < valvizo.sql

-- Settings: one row, the AppStngs XML (an empty root means "no settings stored yet").
CREATE TABLE Stngs (
  Val TEXT NOT NULL
);
INSERT INTO Stngs(Val) VALUES('<Stngs />');

-- Tree of folders and test sequences. Hid is a SQL Server hierarchyid in its string form
-- ('/' the root, '/1/' its first child, '/1/2/' ...); a row's Id is also the Id of its TSData row.
CREATE TABLE TSHdrs (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  Hid TEXT NOT NULL,
  IsFolder BOOLEAN NOT NULL DEFAULT 0,
  Name TEXT,
  Desc TEXT
);
CREATE INDEX IX_TSHdrs_Hid ON TSHdrs(Hid);

-- Steps of a sequence as XML: <TS H N D SD ME CI SE RN CE><T F Cmd EC Tm>mag;angle;...</T>...</TS>
CREATE TABLE TSData (
  Id INTEGER PRIMARY KEY,
  Val TEXT
);

-- The root folder.
INSERT INTO TSHdrs(Id, Hid, IsFolder, Name, Desc) VALUES(1, '/', 1, 'VALVIZO', '');
INSERT INTO TSData(Id, Val) VALUES(1, '<TS H="/" SD="false" ME="true" CI="false" SE="false" RN="0" />');
