-- The tables the jobs use, in their plainest form (PostgreSQL stands in for SQL Server).
-- Schema dbo is the program's own database; each other SQL Server database it names
-- (SQL_UCTZDROJ = samo) is a schema of its own.
create schema if not exists dbo;
create schema if not exists samo;
set search_path = dbo, public;

-- payer register
create table evidpopl (
  rodcis integer primary key,
  priezv varchar(40) default '',
  meno varchar(30) default '',
  ulica varchar(40) default '',
  fax varchar(20) default ''
);
-- the waste fee table (G_FORMAT[0])
create table odpady (
  tmst serial primary key,
  rodcis integer not null,
  ulica varchar(40) default ''
);
-- flat leases (G_DBNAJOM) and the sub-lease table
create table najom (
  tmst integer primary key,
  rodcis integer,
  pov_ucel varchar(10) default '',
  cisbyt integer default 0,
  poschodie varchar(5) default ''
);
create table sub_najom (
  tmst integer primary key,
  rodcis integer,
  druh varchar(10) default '',
  splatka integer default 0,
  ulavaperc varchar(5) default ''
);
-- payer to payment code (G_DBESKRATKA)
create table eskratka (
  rodcis integer not null,
  ks varchar(2) not null,
  rozdel integer default 0
);

-- accounting database (SQL_UCTZDROJ): users and parameters
create table samo.a_user (
  uzivatel varchar(20) primary key,
  heslo varchar(50) default '',
  exe varchar(10) default ''
);
create table samo.paramsam (
  kod varchar(20) primary key,
  hodnota varchar(50) default ''
);
insert into samo.paramsam (kod, hodnota) values ('HASH_LOGIN', 'NIE'), ('KOHESDL', '6');
insert into samo.a_user (uzivatel, heslo) values ('SPRAVCA', 'Start2026');
