#!/usr/bin/env bash
# Builds the program if needed, makes the database from src/w_panel_opr/schema.sql when it is
# missing, writes Pth.ini beside the program and starts it with Mono.
set -e
cd "$(dirname "$0")"
out=src/w_panel_opr/bin/Debug/net48
[ -f $out/w_panel_opr.exe ] || dotnet build src/w_panel_opr/w_panel_opr.csproj -nologo -v q
db="${W_PANEL_DB:-$PWD/run/w_panel_opr.db}"
mkdir -p "$(dirname "$db")"
[ -f "$db" ] || sqlite3 "$db" < src/w_panel_opr/schema.sql
echo "$db" > $out/Pth.ini
cd $out
if [ -n "$DISPLAY" ]; then exec mono w_panel_opr.exe; else exec xvfb-run -a mono w_panel_opr.exe; fi
