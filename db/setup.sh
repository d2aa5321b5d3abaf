#!/usr/bin/env bash
# Starts PostgreSQL if it is down, creates the role and the database if missing, and loads
# schema and seed into a database that has no tables yet (data already there is kept).
# Usage: bash db/setup.sh [database]   (default: ixlelin)
set -euo pipefail
cd "$(dirname "$0")"
DB=${1:-ixlelin}
read -r VER CLUSTER < <(pg_lsclusters -h | awk 'NR==1 {print $1, $2}')
pg_ctlcluster "$VER" "$CLUSTER" status >/dev/null 2>&1 || pg_ctlcluster "$VER" "$CLUSTER" start
for i in $(seq 1 30); do pg_isready -h 127.0.0.1 -q && break; sleep 1; done
as_postgres() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtA "$@"; }
[ "$(as_postgres -c "SELECT 1 FROM pg_roles WHERE rolname = 'ixlelin'")" = 1 ] ||
  as_postgres -c "CREATE ROLE ixlelin LOGIN PASSWORD 'ixlelin'"
[ "$(as_postgres -c "SELECT 1 FROM pg_database WHERE datname = '$DB'")" = 1 ] ||
  as_postgres -c "CREATE DATABASE $DB OWNER ixlelin"
export PGPASSWORD=ixlelin
app() { psql -h 127.0.0.1 -U ixlelin -d "$DB" -v ON_ERROR_STOP=1 -qtA "$@"; }
if [ "$(app -c "SELECT count(*) FROM pg_tables WHERE tablename = 'grndtlm'")" = 0 ]; then
  app -f schema.sql -f seed.sql
fi
