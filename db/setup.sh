#!/usr/bin/env bash
# Installs what a clean Debian machine lacks and makes the PostgreSQL database that stands in for
# SQL Server: role and database as DAP.INI names them, db/schema.sql and stubs/sqlserver/*.sql loaded.
# Usage: db/setup.sh [--fresh]   (--fresh drops and makes the database anew)
set -euo pipefail
cd "$(dirname "$0")/.."
need=()
command -v mono >/dev/null || need+=(mono-devel)
[ -e /usr/lib/mono/4.5/System.Windows.Forms.dll ] || need+=(libmono-system-windows-forms4.0-cil)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
command -v pg_ctlcluster >/dev/null || need+=(postgresql)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
ini() { grep -i "^$1=" "${DAP_INI:-DAP.INI}" | head -1 | cut -d= -f2- | tr -d '\r' | xargs; }
DB=$(ini SQL_ODBC_ZDROJ | tr 'A-Z' 'a-z'); USR=$(ini SQL_KOD); PWD_=$(ini SQL_HESLO)
ver=$(ls /usr/lib/postgresql | sort -n | tail -1)
if ! pg_lsclusters -h | grep -q online; then
  pg_lsclusters -h | grep -q . || pg_createcluster "$ver" main >/dev/null
  pg_ctlcluster "$ver" main start
fi
psql_() { su postgres -c "PGOPTIONS='-c client_min_messages=warning' psql -q -v ON_ERROR_STOP=1 $*"; }
psql_ "-tc \"select 1 from pg_roles where rolname='$USR'\"" | grep -q 1 ||
  psql_ "-c \"create role $USR login superuser password '$PWD_'\""
if [ "${1:-}" = --fresh ]; then psql_ "-c 'drop database if exists $DB'"; fi
if ! psql_ "-tc \"select 1 from pg_database where datname='$DB'\"" | grep -q 1; then
  psql_ "-c 'create database $DB owner $USR'"
  for f in stubs/sqlserver/*.sql db/schema.sql; do
    [ -f "$f" ] && su postgres -c "PGOPTIONS='-c client_min_messages=warning' psql -q -v ON_ERROR_STOP=1 -d $DB -f '$PWD/$f'" >/dev/null
  done
  psql_ "-d $DB -c \"alter database $DB set search_path = dbo, public\""
fi
