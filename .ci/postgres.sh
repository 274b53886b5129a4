#!/usr/bin/env bash
# Installs (Debian package postgresql) and starts a PostgreSQL server on 127.0.0.1:5432, then creates the role
# and the database of the 003 database-provider tests and applies 003's schema. Idempotent.
set -euo pipefail
cd "$(dirname "$0")/.."
export DEBIAN_FRONTEND=noninteractive

PG_USER=telefi
PG_PASSWORD=telefi
PG_DB=telefi_log

if ! command -v pg_lsclusters >/dev/null 2>&1 || [ -z "$(ls /usr/lib/postgresql 2>/dev/null)" ]; then
  apt-get update
  apt-get install -y postgresql
fi

PG_VERSION="$(ls /usr/lib/postgresql | sort -n | tail -1)"
if ! pg_lsclusters -h | awk '{print $1" "$2}' | grep -qx "$PG_VERSION main"; then
  pg_createcluster "$PG_VERSION" main
fi
if ! pg_lsclusters -h | awk -v v="$PG_VERSION" '$1==v && $2=="main" {print $4}' | grep -qx online; then
  pg_ctlcluster "$PG_VERSION" main start
fi

for _ in $(seq 1 30); do
  pg_isready -h 127.0.0.1 -p 5432 -q && break
  sleep 1
done
pg_isready -h 127.0.0.1 -p 5432

psql_su() { su postgres -c "psql -v ON_ERROR_STOP=1 -qAt $*"; }

if [ "$(psql_su "-c \"SELECT 1 FROM pg_roles WHERE rolname='$PG_USER'\"")" != "1" ]; then
  psql_su "-c \"CREATE ROLE $PG_USER LOGIN PASSWORD '$PG_PASSWORD'\""
fi
if [ "$(psql_su "-c \"SELECT 1 FROM pg_database WHERE datname='$PG_DB'\"")" != "1" ]; then
  psql_su "-c \"CREATE DATABASE $PG_DB OWNER $PG_USER\""
fi

PGPASSWORD="$PG_PASSWORD" psql -v ON_ERROR_STOP=1 -q -h 127.0.0.1 -U "$PG_USER" -d "$PG_DB" \
  -f 003_PribeniaTortetecTechnique/sql/schema.sql
echo "PostgreSQL ready on 127.0.0.1:5432, database $PG_DB"
