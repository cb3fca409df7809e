#!/usr/bin/env bash
# Builds the site, starts it with an empty database on test ports, runs every test against it,
# prints "N passed, N failed" and stops what it started. Exits non-zero on any failure.
set -uo pipefail
cd "$(dirname "$0")"
export PORT=${PORT:-8090} FCGI_PORT=${FCGI_PORT:-9010} DB_PORT=${DB_PORT:-3316} DB_NAME=${DB_NAME:-lstest} DEMO=0
export RUN_DIR=${RUN_DIR:-/tmp/lsweb-test-$PORT} SITE_URL="http://127.0.0.1:$PORT/"
bash start.sh || { bash start.sh stop; echo "0 passed, 1 failed"; exit 1; }
dotnet test tests/SiteTests/SiteTests.csproj -nologo --logger "console;verbosity=normal" 2>&1 | tee "$RUN_DIR/test.log"
status=${PIPESTATUS[0]}
bash start.sh stop
passed=$(grep -E "^ +Passed: +[0-9]+$" "$RUN_DIR/test.log" | tail -1 | grep -oE "[0-9]+")
failed=$(grep -E "^ +Failed: +[0-9]+$" "$RUN_DIR/test.log" | tail -1 | grep -oE "[0-9]+")
passed=${passed:-0} failed=${failed:-0}
[ "$status" = 0 ] || [ "$failed" != 0 ] || failed=1
echo "$passed passed, $failed failed"
[ "$status" = 0 ] && [ "$failed" = 0 ] && [ "$passed" -gt 0 ]
