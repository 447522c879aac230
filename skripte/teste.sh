#!/usr/bin/env bash
# Installiert, was fehlt, baut alle Projekte und führt die Tests unter Mono aus.
set -e
cd "$(dirname "$0")/.."
source skripte/umgebung.sh
dotnet build tests/Tests.csproj -nologo -v q
lRunner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
set +e
mono "$lRunner" tests/bin/Debug/net48/Tests.dll -parallel none -noshadow 2>&1 | tee /tmp/tests.log
lRc=${PIPESTATUS[0]}
set -e
awk '/Total:/ { gsub(",", ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t = $(i+1); if ($i == "Errors:") e = $(i+1); if ($i == "Failed:") f = $(i+1); if ($i == "Skipped:") s = $(i+1) } }
	END { printf "%d passed, %d failed\n", t - f - e - s, f + e }' /tmp/tests.log
exit $lRc
