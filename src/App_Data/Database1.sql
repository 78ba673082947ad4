CREATE TABLE Users (Usedname nvarchar PRIMARY KEY NOT NULL, fname nvarchar, lname nvarchar, email nvarchar, pwd nvarchar, address nvarchar, cnic nvarchar, cell nvarchar);
CREATE TABLE Admins (AId nvarchar PRIMARY KEY NOT NULL, Aname nvarchar, Aemail nvarchar, Apwd nvarchar);
CREATE TABLE Cars (cid nvarchar PRIMARY KEY NOT NULL, model nvarchar, company nvarchar, price int, addingdate nvarchar, image nvarchar);
CREATE TABLE wlists (Id integer PRIMARY KEY AUTOINCREMENT, Uid nvarchar REFERENCES Users (Usedname), Cid nvarchar REFERENCES Cars (cid));
