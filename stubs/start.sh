#!/bin/bash
# Starts the program with the stand-ins it needs: builds everything, starts the SQL Server
# stand-in on 127.0.0.1:1433 in the program's folder (the database file lives there), then runs
# beyan.exe under Mono (under Xvfb when there is no display).
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
dotnet build "$ROOT/Beyan.sln" -v q -nologo
BIN="$ROOT/003_Beyan/bin/Debug/net48"
cd "$BIN"
bash "$ROOT/stubs/sqlserver/start.sh" 1433 "$BIN" &
SQL_PID=$!
trap 'kill $SQL_PID 2>/dev/null' EXIT
export PATH="$ROOT/stubs/tools:$PATH"
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then mono beyan.exe; else xvfb-run -a mono beyan.exe; fi
