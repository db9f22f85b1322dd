-- Stands in for the business suite's SQL Server: the SQL Server behaviour the program's queries
-- rely on, as PostgreSQL objects in schema tds. Loaded into every stand-in database. The stand-in
-- connects with search_path = public, tds, pg_catalog, so the text operators below are found
-- before the built-in ones: = <> < <= > >= ignore case, character width and trailing blanks and
-- LIKE ignores case and width, as on the suite's server (Japanese case- and width-insensitive
-- collation, padded codes).
CREATE SCHEMA tds;

-- A text as these operators compare it.
CREATE FUNCTION tds.fold(text) RETURNS text LANGUAGE sql IMMUTABLE AS
$$ SELECT lower(normalize(rtrim($1), NFKC)) $$;

CREATE FUNCTION tds.eq(text, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS
$$ SELECT tds.fold($1) OPERATOR(pg_catalog.=) tds.fold($2) $$;
CREATE FUNCTION tds.ne(text, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS
$$ SELECT tds.fold($1) OPERATOR(pg_catalog.<>) tds.fold($2) $$;
CREATE FUNCTION tds.lt(text, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS
$$ SELECT tds.fold($1) OPERATOR(pg_catalog.<) tds.fold($2) $$;
CREATE FUNCTION tds.le(text, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS
$$ SELECT tds.fold($1) OPERATOR(pg_catalog.<=) tds.fold($2) $$;
CREATE FUNCTION tds.gt(text, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS
$$ SELECT tds.fold($1) OPERATOR(pg_catalog.>) tds.fold($2) $$;
CREATE FUNCTION tds.ge(text, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS
$$ SELECT tds.fold($1) OPERATOR(pg_catalog.>=) tds.fold($2) $$;
CREATE FUNCTION tds.lk(text, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS
$$ SELECT normalize($1, NFKC) OPERATOR(pg_catalog.~~*) normalize($2, NFKC) $$;
CREATE FUNCTION tds.nlk(text, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS
$$ SELECT normalize($1, NFKC) OPERATOR(pg_catalog.!~~*) normalize($2, NFKC) $$;
CREATE FUNCTION tds.plus(text, text) RETURNS text LANGUAGE sql IMMUTABLE AS
$$ SELECT $1 OPERATOR(pg_catalog.||) $2 $$;

CREATE OPERATOR tds.= (LEFTARG = text, RIGHTARG = text, FUNCTION = tds.eq, COMMUTATOR = OPERATOR(tds.=), NEGATOR = OPERATOR(tds.<>));
CREATE OPERATOR tds.<> (LEFTARG = text, RIGHTARG = text, FUNCTION = tds.ne, COMMUTATOR = OPERATOR(tds.<>), NEGATOR = OPERATOR(tds.=));
CREATE OPERATOR tds.< (LEFTARG = text, RIGHTARG = text, FUNCTION = tds.lt, COMMUTATOR = OPERATOR(tds.>), NEGATOR = OPERATOR(tds.>=));
CREATE OPERATOR tds.<= (LEFTARG = text, RIGHTARG = text, FUNCTION = tds.le, COMMUTATOR = OPERATOR(tds.>=), NEGATOR = OPERATOR(tds.>));
CREATE OPERATOR tds.> (LEFTARG = text, RIGHTARG = text, FUNCTION = tds.gt, COMMUTATOR = OPERATOR(tds.<), NEGATOR = OPERATOR(tds.<=));
CREATE OPERATOR tds.>= (LEFTARG = text, RIGHTARG = text, FUNCTION = tds.ge, COMMUTATOR = OPERATOR(tds.<=), NEGATOR = OPERATOR(tds.<));
CREATE OPERATOR tds.~~ (LEFTARG = text, RIGHTARG = text, FUNCTION = tds.lk, NEGATOR = OPERATOR(tds.!~~));
CREATE OPERATOR tds.!~~ (LEFTARG = text, RIGHTARG = text, FUNCTION = tds.nlk, NEGATOR = OPERATOR(tds.~~));
-- String + (there is no built-in + for text).
CREATE OPERATOR tds.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = tds.plus);

-- ISNULL keeps the type of its first argument (a tinyint XML value with ISNULL(..., 0) stays tinyint).
CREATE FUNCTION tds.isnull(anycompatible, anycompatible) RETURNS anycompatible LANGUAGE sql IMMUTABLE AS
$$ SELECT coalesce($1, $2) $$;
CREATE FUNCTION tds.isnull(smallint, integer) RETURNS smallint LANGUAGE sql IMMUTABLE AS
$$ SELECT coalesce($1, $2::smallint) $$;
CREATE FUNCTION tds.isnull(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS
$$ SELECT coalesce($1, $2 <> 0) $$;

-- str(number): right-justified in 10 characters, no decimals.
CREATE FUNCTION tds.str(numeric) RETURNS text LANGUAGE sql IMMUTABLE AS
$$ SELECT lpad(round($1)::text, 10) $$;

CREATE FUNCTION tds.getdate() RETURNS timestamp LANGUAGE sql STABLE AS
$$ SELECT localtimestamp(3) $$;

-- xml.value('xpath', type): the node's text, or NULL when the node is missing.
CREATE FUNCTION tds.xval(x xml, path text) RETURNS text LANGUAGE sql IMMUTABLE AS
$$ SELECT CASE WHEN xpath_exists(path, x) THEN (xpath('string(' || path || ')', x))[1]::text END $$;

-- INFORMATION_SCHEMA.TABLES / COLUMNS (the translator reads INFORMATION_SCHEMA.x as tds.x): the
-- stand-in's own tables only, with names as sql/*.sql spell them (tds.spelling, filled by the
-- stand-in when it starts), as text so that = ignores case, and with column defaults written as
-- SQL Server writes them: (N'text'), ((0)).
CREATE TABLE tds.spelling (name text PRIMARY KEY, spelled text);
CREATE FUNCTION tds.spelled(text) RETURNS text LANGUAGE sql STABLE AS
$$ SELECT coalesce((SELECT s.spelled FROM tds.spelling s WHERE s.name OPERATOR(pg_catalog.=) $1), $1) $$;
CREATE VIEW tds.tables AS
SELECT current_database()::text AS TABLE_CATALOG, 'dbo'::text AS TABLE_SCHEMA, tds.spelled(t.table_name) AS TABLE_NAME,
	t.table_type::text AS TABLE_TYPE
FROM information_schema.tables t WHERE t.table_schema = 'public';
CREATE VIEW tds.columns AS
SELECT current_database()::text AS TABLE_CATALOG, 'dbo'::text AS TABLE_SCHEMA, tds.spelled(c.table_name) AS TABLE_NAME,
	tds.spelled(c.column_name) AS COLUMN_NAME, c.ordinal_position::integer AS ORDINAL_POSITION,
	CASE WHEN c.column_default ~ '^''.*''::' THEN '(N' || substring(c.column_default from '^(''.*'')::') || ')'
		WHEN c.column_default IS NOT NULL THEN '((' || c.column_default || '))' END AS COLUMN_DEFAULT,
	c.is_nullable::text AS IS_NULLABLE, c.data_type::text AS DATA_TYPE
FROM information_schema.columns c WHERE c.table_schema = 'public' ORDER BY c.table_name, c.ordinal_position;

-- EXEC sp_tablecollations_100 N'[schema].[table]' (SqlBulkCopy asks it before a bulk load): one row per
-- column; no collation names, so the bulk load sends no COLLATE clauses.
CREATE FUNCTION tds.sp_tablecollations_100(tablename text)
RETURNS TABLE (colid integer, name text, tds_collation bytea, collation_name text) LANGUAGE sql STABLE AS
$$ SELECT c.ORDINAL_POSITION, c.COLUMN_NAME, NULL::bytea, NULL::text FROM tds.columns c
	WHERE c.TABLE_NAME OPERATOR(tds.=) btrim(regexp_replace($1, '^.*\.', ''), '[]"') ORDER BY c.ORDINAL_POSITION $$;
