-- SQL Server 的替身（stand-in）：在 PostgreSQL 中以视图模拟 DAL 读取的 SQL Server 系统表。
-- 由 stubs/start.sh 装入 master 与 template1（新建的数据库也会带上）。
CREATE OR REPLACE VIEW systypes AS
SELECT * FROM (VALUES ('int', 56), ('smallint', 52), ('tinyint', 48), ('bigint', 127), ('bit', 104),
    ('decimal', 106), ('numeric', 108), ('money', 60), ('smallmoney', 122), ('float', 62), ('real', 59),
    ('datetime', 61), ('smalldatetime', 58), ('char', 175), ('varchar', 167), ('text', 35), ('nchar', 239),
    ('nvarchar', 231), ('ntext', 99), ('binary', 173), ('varbinary', 165), ('image', 34),
    ('uniqueidentifier', 36)) AS t(name, xtype);

CREATE OR REPLACE VIEW sysdatabases AS
SELECT datname::text AS name, oid::int AS dbid, NULL::timestamp AS crdate, NULL::text AS filename, NULL::int AS version
FROM pg_database WHERE datallowconn AND NOT datistemplate;

CREATE OR REPLACE VIEW sysobjects AS
SELECT c.relname::text AS name, c.oid::int AS id, 'U'::text AS xtype, NULL::timestamp AS crdate,
       NULL::timestamp AS refdate, 0 AS parent_obj
FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
WHERE c.relkind = 'r' AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')
UNION ALL
SELECT conname::text, oid::int, 'PK', NULL, NULL, conrelid::int FROM pg_constraint WHERE contype = 'p';

CREATE OR REPLACE VIEW syscolumns AS
SELECT a.attname::text AS name, a.attrelid::int AS id,
       CASE t.typname WHEN 'int4' THEN 56 WHEN 'int2' THEN 52 WHEN 'int8' THEN 127 WHEN 'bool' THEN 104
            WHEN 'numeric' THEN 106 WHEN 'money' THEN 60 WHEN 'float8' THEN 62 WHEN 'float4' THEN 59
            WHEN 'timestamp' THEN 61 WHEN 'timestamptz' THEN 61 WHEN 'date' THEN 61 WHEN 'bpchar' THEN 175
            WHEN 'varchar' THEN 167 WHEN 'text' THEN 35 WHEN 'bytea' THEN 165 WHEN 'uuid' THEN 36
            ELSE 231 END AS xtype,
       CASE WHEN a.attlen > 0 THEN a.attlen WHEN a.atttypmod > 4 THEN a.atttypmod - 4 ELSE -1 END AS length,
       a.attnum::int AS colid
FROM pg_attribute a JOIN pg_type t ON t.oid = a.atttypid
JOIN pg_class c ON c.oid = a.attrelid JOIN pg_namespace n ON n.oid = c.relnamespace
WHERE a.attnum > 0 AND NOT a.attisdropped AND c.relkind = 'r'
  AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast');

CREATE OR REPLACE VIEW sysindexes AS
SELECT i.indrelid::int AS id, c.relname::text AS name, i.indexrelid::int AS indid
FROM pg_index i JOIN pg_class c ON c.oid = i.indexrelid;

CREATE OR REPLACE VIEW sysindexkeys AS
SELECT i.indrelid::int AS id, i.indexrelid::int AS indid, k.colid::int AS colid
FROM pg_index i, unnest(i.indkey) AS k(colid);

CREATE OR REPLACE FUNCTION object_id(objname text) RETURNS int
LANGUAGE sql STABLE AS $$ SELECT to_regclass(objname)::oid::int $$;
