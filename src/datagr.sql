CREATE TABLE wcff (id int PRIMARY KEY, name nvarchar(50));
