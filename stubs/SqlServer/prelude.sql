-- Stand-in for SQL Server: the SQL Server built-ins that the DAL's T-SQL uses, made for
-- PostgreSQL. stubs/SqlServer/start loads this as superuser into the fresh database, before
-- AccDAL/Database/*.sql.

-- String concatenation with +; NULL when either side is NULL, as in SQL Server.
CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = pg_catalog.textcat);
-- A unary + before a string literal: LineNumber=(+'( '+...).
CREATE FUNCTION public.tsql_pos(text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE OPERATOR public.+ (RIGHTARG = text, FUNCTION = public.tsql_pos);

-- ISNULL(value, replacement): the replacement when the value is NULL.
CREATE FUNCTION public.isnull(anycompatible, anycompatible) RETURNS anycompatible
LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';

-- The type names the DAL casts to: CAST(x AS NVARCHAR), CAST(x AS DATETIME). (CAST(x AS BIT)
-- is turned into boolean by the front; BIT columns are boolean.)
CREATE DOMAIN public.nvarchar AS text;
CREATE DOMAIN public.datetime AS timestamp(3);

-- Bit columns (boolean) compared with and assigned from 0 and 1: isCheck=1, isSystem<>1,
-- SET isCheck=0, INSERT ... SELECT ..., 0.
CREATE FUNCTION public.tsql_eq(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE FUNCTION public.tsql_ne(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';
CREATE FUNCTION public.tsql_eq(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) = $2';
CREATE FUNCTION public.tsql_ne(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) <> $2';
CREATE OPERATOR public.= (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = public.tsql_eq, COMMUTATOR = =, NEGATOR = <>);
CREATE OPERATOR public.<> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = public.tsql_ne, COMMUTATOR = <>, NEGATOR = =);
CREATE OPERATOR public.= (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = public.tsql_eq, COMMUTATOR = =, NEGATOR = <>);
CREATE OPERATOR public.<> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = public.tsql_ne, COMMUTATOR = <>, NEGATOR = =);
UPDATE pg_catalog.pg_cast SET castcontext = 'a'
 WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype;
