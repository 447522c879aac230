#!/usr/bin/env bash
# Baut das Programm und startet es (PostgreSQL und eine Anzeige werden gestartet, wenn keine läuft).
set -e
cd "$(dirname "$0")/.."
source skripte/umgebung.sh
dotnet build src/TimeSafeLeistungserfassung.csproj -nologo -v q
exec mono src/bin/Debug/net48/TimeSafeLeistungserfassung.exe "$@"
