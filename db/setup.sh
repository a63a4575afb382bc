#!/bin/bash
# Starts this machine's PostgreSQL 15 and makes the database that src/settings.xml points at,
# with the code master table and its seed (db/schema.sql).
set -e
pg_ctlcluster 15 main start 2>/dev/null || pg_ctlcluster 15 main status >/dev/null
su postgres -c "psql -qtc \"SELECT 1 FROM pg_roles WHERE rolname = 'torrelio'\"" | grep -q 1 \
    || su postgres -c "psql -qc \"CREATE ROLE torrelio LOGIN PASSWORD 'torrelio'\""
su postgres -c "psql -qtc \"SELECT 1 FROM pg_database WHERE datname = 'torrelio'\"" | grep -q 1 \
    || su postgres -c "createdb -O torrelio torrelio"
PGPASSWORD=torrelio psql -q -h 127.0.0.1 -U torrelio -d torrelio -v ON_ERROR_STOP=1 -f "$(dirname "$0")/schema.sql"
