CREATE TABLE Customers (CustomerID INTEGER PRIMARY KEY, Name VARCHAR(50) NOT NULL, City VARCHAR(30));
INSERT INTO Customers VALUES (1, 'Ann Lee', 'Leeds');
INSERT INTO Customers VALUES (2, 'Bo Chan', 'York');
INSERT INTO Customers VALUES (3, 'Cy Dunn', NULL);
CREATE TABLE Orders (OrderID INTEGER PRIMARY KEY, CustomerID INTEGER NOT NULL, Total DECIMAL(10,2));
INSERT INTO Orders VALUES (10, 1, 25.50);
INSERT INTO Orders VALUES (11, 1, 7.25);
INSERT INTO Orders VALUES (12, 2, 102.00);
CREATE VIEW CustomerTotals AS SELECT c.Name, SUM(o.Total) AS Total FROM Customers c JOIN Orders o ON o.CustomerID = c.CustomerID GROUP BY c.Name;
