-- Stand-in for the SQL Server built-ins the program's T-SQL calls: PostgreSQL functions, operators
-- and domains, loaded after db/schema.sql. Idempotent (CREATE OR REPLACE, DO blocks). The rewrites
-- that PostgreSQL cannot take as functions (convert, top, [names], ...) are done by
-- VO.SqlTranslator in stubs/XSharp/VO/SqlTranslator.cs, which calls tsql_todatetime/tsql_tochar.
SET client_min_messages = warning;
CREATE SCHEMA IF NOT EXISTS dbo;
SET search_path = public;

-- isnull(a, b): coalesce with T-SQL's type mixing (numeric/int, char/literal, ...)
CREATE OR REPLACE FUNCTION public.isnull(anycompatible, anycompatible) RETURNS anycompatible
  LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';

-- len: length without trailing spaces; numbers are measured as their text
CREATE OR REPLACE FUNCTION public.len(text) RETURNS integer
  LANGUAGE sql IMMUTABLE STRICT AS 'SELECT length(rtrim($1))';
CREATE OR REPLACE FUNCTION public.len(numeric) RETURNS integer
  LANGUAGE sql IMMUTABLE STRICT AS 'SELECT length($1::text)';
CREATE OR REPLACE FUNCTION public.datalength(text) RETURNS integer
  LANGUAGE sql IMMUTABLE STRICT AS 'SELECT octet_length($1)';

-- str(n[, len[, dec]]): right-aligned in len (10) characters, dec (0) decimals; '*'s when too long
CREATE OR REPLACE FUNCTION public.str(n numeric, n_len integer DEFAULT 10, n_dec integer DEFAULT 0) RETURNS text
  LANGUAGE plpgsql IMMUTABLE AS $$
DECLARE s text; d integer := least(greatest(coalesce(n_dec, 0), 0), 16);
BEGIN
  IF n IS NULL OR n_len IS NULL OR n_len <= 0 THEN RETURN NULL; END IF;
  s := round(n, d)::text;
  WHILE length(s) > n_len AND d > 0 LOOP d := d - 1; s := round(n, d)::text; END LOOP;
  IF length(s) > n_len THEN RETURN repeat('*', n_len); END IF;
  RETURN lpad(s, n_len);
END $$;
CREATE OR REPLACE FUNCTION public.str(n text, n_len integer DEFAULT 10, n_dec integer DEFAULT 0) RETURNS text
  LANGUAGE sql IMMUTABLE AS 'SELECT public.str(nullif(trim($1), '''')::numeric, $2, $3)';

CREATE OR REPLACE FUNCTION public.space(integer) RETURNS text
  LANGUAGE sql IMMUTABLE STRICT AS 'SELECT CASE WHEN $1 < 0 THEN NULL ELSE repeat('' '', $1) END';
CREATE OR REPLACE FUNCTION public.replicate(text, integer) RETURNS text
  LANGUAGE sql IMMUTABLE STRICT AS 'SELECT CASE WHEN $2 < 0 THEN NULL ELSE repeat($1, $2) END';
CREATE OR REPLACE FUNCTION public.charindex(text, text) RETURNS integer
  LANGUAGE sql IMMUTABLE STRICT AS 'SELECT position($1 in $2)';
CREATE OR REPLACE FUNCTION public.charindex(text, text, integer) RETURNS integer
  LANGUAGE sql IMMUTABLE STRICT AS $$
  SELECT CASE WHEN p = 0 THEN 0 ELSE p + s - 1 END
  FROM (SELECT greatest($3, 1) AS s, position($1 in substr($2, greatest($3, 1))) AS p) q $$;

-- the string functions on numbers (T-SQL converts the number to text)
CREATE OR REPLACE FUNCTION public.ltrim(numeric) RETURNS text LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1::text';
CREATE OR REPLACE FUNCTION public.rtrim(numeric) RETURNS text LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1::text';
CREATE OR REPLACE FUNCTION public."left"(numeric, integer) RETURNS text LANGUAGE sql IMMUTABLE STRICT AS 'SELECT left($1::text, $2)';
CREATE OR REPLACE FUNCTION public."right"(numeric, integer) RETURNS text LANGUAGE sql IMMUTABLE STRICT AS 'SELECT right($1::text, $2)';

-- round(float, n) and the truncating round(x, n, 1)
CREATE OR REPLACE FUNCTION public.round(double precision, integer) RETURNS double precision
  LANGUAGE sql IMMUTABLE STRICT AS 'SELECT round($1::numeric, $2)::double precision';
CREATE OR REPLACE FUNCTION public.round(numeric, integer, integer) RETURNS numeric
  LANGUAGE sql IMMUTABLE STRICT AS 'SELECT CASE WHEN $3 <> 0 THEN trunc($1, $2) ELSE round($1, $2) END';

-- dates
CREATE OR REPLACE FUNCTION public.getdate() RETURNS timestamp
  LANGUAGE sql STABLE AS 'SELECT localtimestamp(3)';
CREATE OR REPLACE FUNCTION public.year(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS 'SELECT extract(year from $1)::integer';
CREATE OR REPLACE FUNCTION public.month(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS 'SELECT extract(month from $1)::integer';
CREATE OR REPLACE FUNCTION public.day(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS 'SELECT extract(day from $1)::integer';

-- convert(datetime, x[, style]) as rewritten by SqlTranslator: text in the style's field order
-- (separators / . - all taken, as SQL Server does), '' is 1900-01-01
CREATE OR REPLACE FUNCTION public.tsql_todatetime(x text, style integer DEFAULT 0) RETURNS timestamp
  LANGUAGE plpgsql IMMUTABLE AS $$
DECLARE s text := trim(x); p text[]; t text := ''; d text; y integer; st integer := coalesce(style, 0) % 100;
BEGIN
  IF s IS NULL THEN RETURN NULL; END IF;
  IF s = '' THEN RETURN timestamp '1900-01-01'; END IF;
  IF st = 12 THEN   -- yyyymmdd / yymmdd
    IF length(s) = 6 THEN s := CASE WHEN left(s, 2)::int < 50 THEN '20' ELSE '19' END || s; END IF;
    RETURN make_timestamp(substr(s, 1, 4)::int, substr(s, 5, 2)::int, substr(s, 7, 2)::int, 0, 0, 0);
  END IF;
  IF s ~ '^\d{4}[-./]\d{1,2}[-./]\d{1,2}' OR st IN (20, 21, 23, 26, 27) THEN  -- ISO / ODBC
    RETURN replace(s, 'T', ' ')::timestamp;
  END IF;
  d := split_part(s, ' ', 1);
  IF position(' ' in s) > 0 THEN t := trim(substr(s, position(' ' in s))); END IF;
  p := regexp_split_to_array(d, '[-./]');
  IF array_length(p, 1) <> 3 THEN RETURN s::timestamp; END IF;
  y := p[3]::int;
  IF length(p[3]) <= 2 THEN y := y + CASE WHEN y < 50 THEN 2000 ELSE 1900 END; END IF;
  IF st IN (1, 10) THEN   -- mdy
    RETURN make_timestamp(y, p[1]::int, p[2]::int, 0, 0, 0) + CASE WHEN t = '' THEN interval '0' ELSE t::time - time '0:0' END;
  END IF;
  RETURN make_timestamp(y, p[2]::int, p[1]::int, 0, 0, 0) + CASE WHEN t = '' THEN interval '0' ELSE t::time - time '0:0' END;
END $$;
CREATE OR REPLACE FUNCTION public.tsql_todatetime(x timestamp, style integer DEFAULT 0) RETURNS timestamp
  LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE OR REPLACE FUNCTION public.tsql_todatetime(x timestamptz, style integer DEFAULT 0) RETURNS timestamp
  LANGUAGE sql STABLE AS 'SELECT $1::timestamp';
CREATE OR REPLACE FUNCTION public.tsql_todatetime(x date, style integer DEFAULT 0) RETURNS timestamp
  LANGUAGE sql IMMUTABLE AS 'SELECT $1::timestamp';

-- convert(varchar/char, x[, style]) as rewritten by SqlTranslator (the length is cut there)
CREATE OR REPLACE FUNCTION public.tsql_tochar(x timestamp, style integer DEFAULT 0) RETURNS text
  LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE coalesce(style, 0)
    WHEN 1 THEN to_char(x, 'MM/DD/YY') WHEN 101 THEN to_char(x, 'MM/DD/YYYY')
    WHEN 2 THEN to_char(x, 'YY.MM.DD') WHEN 102 THEN to_char(x, 'YYYY.MM.DD')
    WHEN 3 THEN to_char(x, 'DD/MM/YY') WHEN 103 THEN to_char(x, 'DD/MM/YYYY')
    WHEN 4 THEN to_char(x, 'DD.MM.YY') WHEN 104 THEN to_char(x, 'DD.MM.YYYY')
    WHEN 5 THEN to_char(x, 'DD-MM-YY') WHEN 105 THEN to_char(x, 'DD-MM-YYYY')
    WHEN 6 THEN to_char(x, 'DD Mon YY') WHEN 106 THEN to_char(x, 'DD Mon YYYY')
    WHEN 8 THEN to_char(x, 'HH24:MI:SS') WHEN 108 THEN to_char(x, 'HH24:MI:SS')
    WHEN 10 THEN to_char(x, 'MM-DD-YY') WHEN 110 THEN to_char(x, 'MM-DD-YYYY')
    WHEN 11 THEN to_char(x, 'YY/MM/DD') WHEN 111 THEN to_char(x, 'YYYY/MM/DD')
    WHEN 12 THEN to_char(x, 'YYMMDD') WHEN 112 THEN to_char(x, 'YYYYMMDD')
    WHEN 13 THEN to_char(x, 'DD Mon YYYY HH24:MI:SS:MS') WHEN 113 THEN to_char(x, 'DD Mon YYYY HH24:MI:SS:MS')
    WHEN 14 THEN to_char(x, 'HH24:MI:SS:MS') WHEN 114 THEN to_char(x, 'HH24:MI:SS:MS')
    WHEN 20 THEN to_char(x, 'YYYY-MM-DD HH24:MI:SS') WHEN 120 THEN to_char(x, 'YYYY-MM-DD HH24:MI:SS')
    WHEN 21 THEN to_char(x, 'YYYY-MM-DD HH24:MI:SS.MS') WHEN 121 THEN to_char(x, 'YYYY-MM-DD HH24:MI:SS.MS')
    WHEN 23 THEN to_char(x, 'YYYY-MM-DD')
    WHEN 126 THEN to_char(x, 'YYYY-MM-DD"T"HH24:MI:SS.MS')
    ELSE to_char(x, 'Mon DD YYYY FMHH12:MIAM') END $$;
CREATE OR REPLACE FUNCTION public.tsql_tochar(x timestamptz, style integer DEFAULT 0) RETURNS text
  LANGUAGE sql STABLE AS 'SELECT public.tsql_tochar($1::timestamp, $2)';
CREATE OR REPLACE FUNCTION public.tsql_tochar(x date, style integer DEFAULT 0) RETURNS text
  LANGUAGE sql IMMUTABLE AS 'SELECT public.tsql_tochar($1::timestamp, $2)';
CREATE OR REPLACE FUNCTION public.tsql_tochar(x text, style integer DEFAULT 0) RETURNS text
  LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE OR REPLACE FUNCTION public.tsql_tochar(x numeric, style integer DEFAULT 0) RETURNS text
  LANGUAGE sql IMMUTABLE AS 'SELECT $1::text';
CREATE OR REPLACE FUNCTION public.tsql_tochar(x double precision, style integer DEFAULT 0) RETURNS text
  LANGUAGE sql IMMUTABLE AS 'SELECT $1::text';
CREATE OR REPLACE FUNCTION public.tsql_tochar(x bytea, style integer DEFAULT 0) RETURNS text
  LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE coalesce(style, 0) WHEN 1 THEN '0x' || upper(encode($1, 'hex'))
    WHEN 2 THEN upper(encode($1, 'hex')) ELSE convert_from($1, 'WIN1250') END $$;

-- HashBytes(algorithm, text): the text's bytes in the SQL Server code page (CP1250)
CREATE OR REPLACE FUNCTION public.hashbytes(alg text, val text) RETURNS bytea
  LANGUAGE sql IMMUTABLE STRICT AS $$
  SELECT CASE upper(alg)
    WHEN 'MD5' THEN decode(md5(convert_to(val, 'WIN1250')), 'hex')
    WHEN 'SHA2_256' THEN sha256(convert_to(val, 'WIN1250'))
    WHEN 'SHA2_512' THEN sha512(convert_to(val, 'WIN1250')) END $$;

CREATE OR REPLACE FUNCTION public.object_id(text) RETURNS integer LANGUAGE sql STABLE AS 'SELECT to_regclass($1)::oid::integer';
CREATE OR REPLACE FUNCTION public.newid() RETURNS uuid LANGUAGE sql VOLATILE AS 'SELECT gen_random_uuid()';
CREATE OR REPLACE FUNCTION public.serverproperty(text) RETURNS text LANGUAGE sql STABLE AS $$
  SELECT CASE upper($1) WHEN 'SERVERNAME' THEN 'localhost' WHEN 'MACHINENAME' THEN 'localhost'
    WHEN 'PRODUCTVERSION' THEN current_setting('server_version') WHEN 'EDITION' THEN 'PostgreSQL' END $$;

-- sysobjects: the tables and views of the current database (schemas dbo and public)
CREATE OR REPLACE VIEW public.sysobjects AS
  SELECT c.relname::text AS name, c.oid::integer AS id,
         CASE WHEN c.relkind IN ('v', 'm') THEN 'V' ELSE 'U' END::char(2) AS xtype,
         CASE WHEN c.relkind IN ('v', 'm') THEN 'V' ELSE 'U' END::char(2) AS type
  FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
  WHERE n.nspname IN ('dbo', 'public') AND c.relkind IN ('r', 'v', 'm', 'p');

-- the SQL Server type names that DDL uses and PostgreSQL lacks
DO $$ BEGIN
  IF to_regtype('public.datetime') IS NULL THEN CREATE DOMAIN public.datetime AS timestamp(3); END IF;
  IF to_regtype('public.smalldatetime') IS NULL THEN CREATE DOMAIN public.smalldatetime AS timestamp(0); END IF;
  IF to_regtype('public.tinyint') IS NULL THEN CREATE DOMAIN public.tinyint AS smallint; END IF;
  IF to_regtype('public.ntext') IS NULL THEN CREATE DOMAIN public.ntext AS text; END IF;
  IF to_regtype('public.image') IS NULL THEN CREATE DOMAIN public.image AS bytea; END IF;
END $$;

-- '+' on text: concatenation (NULL if either side is NULL, as SQL Server's default).
-- text + number is an addition, as in T-SQL (the text is converted to the number's type).
CREATE OR REPLACE FUNCTION public.tsql_concat(text, text) RETURNS text LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1 || $2';
CREATE OR REPLACE FUNCTION public.tsql_add(text, numeric) RETURNS numeric LANGUAGE sql IMMUTABLE STRICT AS 'SELECT trim($1)::numeric + $2';
CREATE OR REPLACE FUNCTION public.tsql_add(numeric, text) RETURNS numeric LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1 + trim($2)::numeric';

-- comparisons between text and numbers: numeric, as in T-SQL (the text is converted)
CREATE OR REPLACE FUNCTION public.tsql_cmp(text, numeric) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS
  'SELECT CASE WHEN trim($1)::numeric < $2 THEN -1 WHEN trim($1)::numeric > $2 THEN 1 ELSE 0 END';
CREATE OR REPLACE FUNCTION public.tsql_eq(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT public.tsql_cmp($1, $2) = 0';
CREATE OR REPLACE FUNCTION public.tsql_ne(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT public.tsql_cmp($1, $2) <> 0';
CREATE OR REPLACE FUNCTION public.tsql_lt(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT public.tsql_cmp($1, $2) < 0';
CREATE OR REPLACE FUNCTION public.tsql_le(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT public.tsql_cmp($1, $2) <= 0';
CREATE OR REPLACE FUNCTION public.tsql_gt(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT public.tsql_cmp($1, $2) > 0';
CREATE OR REPLACE FUNCTION public.tsql_ge(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT public.tsql_cmp($1, $2) >= 0';
CREATE OR REPLACE FUNCTION public.tsql_eq(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT public.tsql_cmp($2, $1) = 0';
CREATE OR REPLACE FUNCTION public.tsql_ne(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT public.tsql_cmp($2, $1) <> 0';
CREATE OR REPLACE FUNCTION public.tsql_lt(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT public.tsql_cmp($2, $1) > 0';
CREATE OR REPLACE FUNCTION public.tsql_le(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT public.tsql_cmp($2, $1) >= 0';
CREATE OR REPLACE FUNCTION public.tsql_gt(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT public.tsql_cmp($2, $1) < 0';
CREATE OR REPLACE FUNCTION public.tsql_ge(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT public.tsql_cmp($2, $1) <= 0';

DO $$
DECLARE o record;
BEGIN
  FOR o IN SELECT * FROM (VALUES
      ('+', 'text', 'text', 'tsql_concat'), ('+', 'text', 'numeric', 'tsql_add'), ('+', 'numeric', 'text', 'tsql_add'),
      ('=', 'text', 'numeric', 'tsql_eq'), ('<>', 'text', 'numeric', 'tsql_ne'), ('<', 'text', 'numeric', 'tsql_lt'),
      ('<=', 'text', 'numeric', 'tsql_le'), ('>', 'text', 'numeric', 'tsql_gt'), ('>=', 'text', 'numeric', 'tsql_ge'),
      ('=', 'numeric', 'text', 'tsql_eq'), ('<>', 'numeric', 'text', 'tsql_ne'), ('<', 'numeric', 'text', 'tsql_lt'),
      ('<=', 'numeric', 'text', 'tsql_le'), ('>', 'numeric', 'text', 'tsql_gt'), ('>=', 'numeric', 'text', 'tsql_ge'))
    AS v(op, l, r, fn)
  LOOP
    IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = o.op AND oprleft = o.l::regtype AND oprright = o.r::regtype) THEN
      EXECUTE format('CREATE OPERATOR public.%s (LEFTARG = %s, RIGHTARG = %s, FUNCTION = public.%I)', o.op, o.l, o.r, o.fn);
    END IF;
  END LOOP;
END $$;
