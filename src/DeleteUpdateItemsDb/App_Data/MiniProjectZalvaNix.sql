-- SQLite schema and seed data of MiniProjectZalvaNixEntities (see MiniProjectZalvaNix.ssdl).
-- Both companies log in with the password adverts2014.
CREATE TABLE Employer (Id_Emp INTEGER PRIMARY KEY AUTOINCREMENT, CompanyName nvarchar, CompanyAddress nvarchar,
    CompanyCounty nvarchar, CompanyPhone nvarchar, CompanyEmail nvarchar);
CREATE TABLE Advert (AdvertID INTEGER PRIMARY KEY AUTOINCREMENT, Id_Emp integer NOT NULL REFERENCES Employer (Id_Emp),
    Message nvarchar, PublicationDate datetime NOT NULL, WorkingDate datetime NOT NULL, Category nvarchar, Location nvarchar);
CREATE TABLE UserProfile (UserId INTEGER PRIMARY KEY AUTOINCREMENT, UserName nvarchar);
CREATE TABLE webpages_Membership (UserId integer PRIMARY KEY REFERENCES UserProfile (UserId), CreateDate datetime,
    ConfirmationToken nvarchar, IsConfirmed bit, LastPasswordFailureDate datetime,
    PasswordFailuresSinceLastSuccess integer NOT NULL DEFAULT 0, Password nvarchar, PasswordChangedDate datetime,
    PasswordSalt nvarchar, PasswordVerificationToken nvarchar, PasswordVerificationTokenExpirationDate datetime);

INSERT INTO Employer VALUES
    (1, 'Peperoni', '12, Main Street,Dublin 9', 'Dublin', '0830000001', 'contact@peperoni.example'),
    (2, 'Brightwave', '34, High Street,Dublin 6', 'Dublin', '0830000002', 'jobs@brightwave.example');
INSERT INTO Advert VALUES
    (1, 1, 'Internships offered', '2014-04-29 12:55:45', '2014-08-01 00:00:00', 'IT', 'Dublin'),
    (2, 2, 'Graduate position', '2014-04-26 12:55:45', '2014-07-01 00:00:00', 'IT', 'Dublin'),
    (3, 1, 'Pizza chefs wanted', '2014-04-22 12:55:45', '2030-06-01 00:00:00', 'Chef Jobs', 'Cork'),
    (4, 2, 'Tech support for the summer', '2014-04-20 12:55:45', '2030-05-01 00:00:00', 'Tech Support and Services', 'Galway');
INSERT INTO UserProfile VALUES (1, 'Peperoni'), (2, 'Brightwave');
INSERT INTO webpages_Membership (UserId, CreateDate, IsConfirmed, Password, PasswordSalt) VALUES
    (1, '2014-04-01 00:00:00', 1, 'AE05aOZ95FQfJNJ6PSgcUaTDlNACzvx6dalFJvG5ZJmLzvwUPSmCCqt/nyPGLX9MyA==', ''),
    (2, '2014-04-01 00:00:00', 1, 'AKSoDNq+x68qog4SwShlmYiwyOnMGn88bSw5HiAi6BakMZqKo7M5AO3uL7hYUQKL5A==', '');
