#!/bin/bash
# Starts the SQL Server stand-in (TDS 7.4 on 127.0.0.1, databases kept as SQLite files).
#   bash stubs/sqlserver/start.sh [port] [data folder]
# Port and folder may also come from SQLSERVER_PORT / SQLSERVER_DIR (defaults 1433 and the
# current folder). A database named in a connection's initial catalog is the file of that name in
# the folder; a missing one is made from 003_Beyan/db/schema.sql.
PORT="${1:-${SQLSERVER_PORT:-1433}}"
DIR="${2:-${SQLSERVER_DIR:-.}}"
exec python3 "$(dirname "$0")/server.py" --port "$PORT" --dir "$DIR"
