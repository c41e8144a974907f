CREATE TABLE wcff (id int, name nvarchar(50));
