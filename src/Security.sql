-- Schema and sample rows of the Security database, for SQLite.
-- Create the database with: sqlite3 Security.db < Security.sql

CREATE TABLE Users
(
    ID INTEGER PRIMARY KEY,
    Firstname nvarchar,
    Surname nvarchar,
    Username nvarchar,
    Email nvarchar,
    Password nvarchar,
    DateCreated datetime NOT NULL,
    Active bit NOT NULL
);

CREATE TABLE Groups
(
    ID INTEGER PRIMARY KEY,
    Name nvarchar,
    Active bit NOT NULL,
    DateCreated datetime NOT NULL
);

CREATE TABLE Permissions
(
    ID INTEGER PRIMARY KEY,
    Name nvarchar,
    Active bit NOT NULL,
    DateCreated datetime NOT NULL
);

CREATE TABLE UserGroups
(
    ID INTEGER PRIMARY KEY,
    UserID int NOT NULL REFERENCES Users (ID) ON DELETE CASCADE,
    GroupID int NOT NULL REFERENCES Groups (ID) ON DELETE CASCADE,
    DateCreated datetime NOT NULL,
    Active bit NOT NULL
);

CREATE TABLE GroupPermissions
(
    ID INTEGER PRIMARY KEY,
    GroupID int NOT NULL REFERENCES Groups (ID) ON DELETE CASCADE,
    PermissionID int NOT NULL REFERENCES Permissions (ID) ON DELETE CASCADE,
    Active bit NOT NULL,
    DateCreated datetime NOT NULL
);

INSERT INTO Groups (ID, Name, Active, DateCreated) VALUES
    (1, 'Admin', 1, '2026-01-01 00:00:00'),
    (2, 'Manager', 1, '2026-01-01 00:00:00');

INSERT INTO Permissions (ID, Name, Active, DateCreated) VALUES
    (1, 'View users', 1, '2026-01-01 00:00:00'),
    (2, 'Edit users', 1, '2026-01-01 00:00:00');

INSERT INTO GroupPermissions (ID, GroupID, PermissionID, Active, DateCreated) VALUES
    (1, 1, 1, 1, '2026-01-01 00:00:00'),
    (2, 1, 2, 1, '2026-01-01 00:00:00'),
    (3, 2, 1, 1, '2026-01-01 00:00:00');

INSERT INTO Users (ID, Firstname, Surname, Username, Email, Password, DateCreated, Active) VALUES
    (1, 'Ann', 'Smith', 'A.Smith', 'asmith@mail.example', 'secret1', '2026-01-01 00:00:00', 1),
    (2, 'Bob', 'Jones', 'B.Jones', 'bjones@mail.example', 'secret2', '2026-01-01 00:00:00', 1),
    (8, 'Carl', 'Brown', 'C.Brown', 'cbrown@mail.example', 'secret8', '2026-01-01 00:00:00', 1);

INSERT INTO UserGroups (ID, UserID, GroupID, DateCreated, Active) VALUES
    (1, 1, 1, '2026-01-01 00:00:00', 1),
    (2, 2, 2, '2026-01-01 00:00:00', 1),
    (3, 8, 1, '2026-01-01 00:00:00', 1),
    (4, 8, 2, '2026-01-01 00:00:00', 1);
