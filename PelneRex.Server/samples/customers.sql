-- The warehouse table that samples/cork-split.xml selects from (PostgreSQL): 12 customers, 10 of them in Cork.
CREATE TABLE "Customers" ("CustomerID" int PRIMARY KEY, "Name" varchar(50), "City" varchar(50));
INSERT INTO "Customers" VALUES
    (1, 'Murphy', 'Cork'), (2, 'Kelly', 'Cork'), (3, 'Walsh', 'Cork'), (4, 'Byrne', 'Cork'), (5, 'Ryan', 'Cork'),
    (6, 'O''Brien', 'Cork'), (7, 'Lynch', 'Cork'), (8, 'Doyle', 'Cork'), (9, 'Daly', 'Cork'), (10, 'Burke', 'Cork'),
    (11, 'Nolan', 'Dublin'), (12, 'Power', 'Galway');
