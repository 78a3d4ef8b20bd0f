-- The Coffee Hub database; the build makes App_Data/CoffeeHub.db from it when that file is missing.
CREATE TABLE Admins (Id INTEGER PRIMARY KEY, name TEXT, password TEXT);
CREATE TABLE menus (Id INTEGER PRIMARY KEY, name TEXT, price FLOAT, details TEXT);
CREATE TABLE orders (Id INTEGER PRIMARY KEY, name TEXT, email TEXT, address TEXT, deliver INT);
CREATE TABLE OrderMenus (Id INTEGER PRIMARY KEY, menuID INT REFERENCES menus (Id), orderId INT REFERENCES orders (Id), quantity INT);
CREATE TABLE FeedBacks (Id INTEGER PRIMARY KEY, name TEXT, email TEXT, feed TEXT);
INSERT INTO Admins (name, password) VALUES ('admin', 'admin');
