#!/bin/bash
# Starts the program with the stand-ins it needs: builds everything, starts the SQL Server
# stand-in on 127.0.0.1:1433 in the program's folder (the database file lives there), then runs
# beyan.exe under Mono (under Xvfb when there is no display).
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
dotnet build "$ROOT/Beyan.sln" -v q -nologo
BIN="$ROOT/003_Beyan/bin/Debug/net48"
cd "$BIN"
mkdir -p pdf  # pdfpath of App.config: FrmSorgu's query stops before the portal when it is missing
bash "$ROOT/stubs/sqlserver/start.sh" 1433 "$BIN" &
SQL_PID=$!
# SMTP server for the e-mails, when Debian's python3-aiosmtpd is installed: give the e-mail account
# server 127.0.0.1, port 2525; the mails are written to smtp.log.
if /usr/bin/python3 -c 'import aiosmtpd' 2>/dev/null; then
  /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 > "$BIN/smtp.log" 2>&1 &
  SMTP_PID=$!
fi
trap 'kill $SQL_PID $SMTP_PID 2>/dev/null' EXIT
export PATH="$ROOT/stubs/tools:$PATH"
export MONO_IOMAP=all
# Adobe Reader stand-in where PdfPrint looks for it (%ProgramFiles(x86)%\Adobe\Reader 9.0\Reader);
# what it prints is copied to spool/.
mkdir -p "$BIN/ProgramFiles/Adobe/Reader 9.0/Reader"
ln -sf "$ROOT/stubs/tools/AcroRd32.exe" "$BIN/ProgramFiles/Adobe/Reader 9.0/Reader/AcroRd32.exe"
export ACRORD_SPOOL="$BIN/spool"
PF="ProgramFiles(x86)=$BIN/ProgramFiles"
if [ -n "$DISPLAY" ]; then env "$PF" mono beyan.exe; else xvfb-run -a env "$PF" mono beyan.exe; fi
