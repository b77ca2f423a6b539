#!/bin/bash
# Brings the station's database up from nothing: starts PostgreSQL 15 (installing it where it is
# missing), makes the role and database that src/App.config names, and loads db/schema.sql.
set -e
cd "$(dirname "$0")"
if ! command -v pg_ctlcluster > /dev/null; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
service postgresql start
su postgres -c "psql -tAc \"select 1 from pg_roles where rolname = 'punching'\"" | grep -q 1 ||
    su postgres -c "psql -c \"create role punching login password 'punching'\""
su postgres -c "psql -tAc \"select 1 from pg_database where datname = 'punching'\"" | grep -q 1 ||
    su postgres -c "createdb -O punching punching"
PGPASSWORD=punching PGOPTIONS="--client-min-messages=warning" psql -h 127.0.0.1 -U punching -d punching -q -v ON_ERROR_STOP=1 -f schema.sql
