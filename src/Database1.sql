CREATE TABLE admin (Id integer PRIMARY KEY AUTOINCREMENT, username text, password text);
CREATE TABLE tourist (Id integer PRIMARY KEY AUTOINCREMENT, fname text NOT NULL, lname text NOT NULL, cnic text NOT NULL, status text, gender text NOT NULL, contact text NOT NULL, password text NOT NULL, username text NOT NULL);
CREATE TABLE tour (Id integer PRIMARY KEY AUTOINCREMENT, "desc" text NOT NULL, location text NOT NULL, picture text, head text NOT NULL);
CREATE TABLE booking (Id integer PRIMARY KEY AUTOINCREMENT, tourId int NOT NULL REFERENCES tour(Id), touristId int NOT NULL REFERENCES tourist(Id), date datetime NOT NULL);
CREATE TABLE accesory (Id integer PRIMARY KEY AUTOINCREMENT);
