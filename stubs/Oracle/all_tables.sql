-- Stand-in for Oracle.ManagedDataAccess: run in the PostgreSQL database that stands in for the
-- Oracle server. Creates the Oracle catalog views the project reads, names in upper case:
-- ALL_TABLES (OWNER, TABLE_NAME) and ALL_TAB_COLUMNS (OWNER, TABLE_NAME, COLUMN_NAME,
-- COLUMN_ID), over information_schema (only what the connected user may see). The system schemas and
-- public, which holds these views, are left out.
CREATE OR REPLACE VIEW public.all_tables AS
SELECT upper(table_schema) AS owner, upper(table_name) AS table_name
FROM information_schema.tables
WHERE table_type = 'BASE TABLE'
  AND table_schema NOT IN ('pg_catalog', 'information_schema', 'public') AND table_schema NOT LIKE 'pg\_%';

CREATE OR REPLACE VIEW public.all_tab_columns AS
SELECT upper(table_schema) AS owner, upper(table_name) AS table_name, upper(column_name) AS column_name,
       ordinal_position AS column_id
FROM information_schema.columns
WHERE table_schema NOT IN ('pg_catalog', 'information_schema', 'public') AND table_schema NOT LIKE 'pg\_%';
