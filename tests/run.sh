#!/usr/bin/env bash
# Builds the program and its tests, runs the tests with Mono under Xvfb and ends with the line
# "N passed, N failed". Needs mono-devel, xvfb and xauth (.ci/run installs them).
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/prirofen.Tests/prirofen.Tests.csproj -nologo -v q || exit 1
PACKAGES="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')"
LOG="$(mktemp)"
xvfb-run -a mono "$PACKAGES/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
    tests/prirofen.Tests/bin/Debug/net48/prirofen.Tests.dll -noshadow "$@" 2>&1 | tee "$LOG"
STATUS=${PIPESTATUS[0]}
TOTALS="$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$LOG" | tail -1 | tr -cd '0-9 ')"
rm -f "$LOG"
read -r TOTAL ERRORS FAILED SKIPPED <<< "${TOTALS:-0 1 0 0}"
echo "$((TOTAL - ERRORS - FAILED - SKIPPED)) passed, $((ERRORS + FAILED)) failed, $SKIPPED skipped"
[ "$STATUS" -eq 0 ] && [ "$TOTAL" -gt 0 ]
