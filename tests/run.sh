#!/usr/bin/env bash
# Builds Program.sln and runs every test under Mono; prints the totals as "N passed, N failed".
# Usage (from the repository root): bash tests/run.sh
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
mkdir -p tests/results

dotnet build Program.sln -nologo -v q -clp:ErrorsOnly

# The SQL Server stand-in for the tests that need a database (stopped again on exit).
export SQLSERVER_PORT=${SQLSERVER_PORT:-$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')}
# The login sa with this password (SqlServerFixture's); other logins are refused.
export SQLSERVER_SA_PASSWORD=${SQLSERVER_SA_PASSWORD:-sa}
sqldata=$(mktemp -d)
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port "$SQLSERVER_PORT" --data "$sqldata" --sa-password "$SQLSERVER_SA_PASSWORD" > tests/results/sqlserver.log 2>&1 &
sqlpid=$!
trap 'kill $sqlpid 2>/dev/null || true; rm -rf "$sqldata"' EXIT
for i in $(seq 1 50); do (echo > /dev/tcp/127.0.0.1/$SQLSERVER_PORT) 2>/dev/null && break; sleep 0.2; done

packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
status=0
# Under Xvfb: the tests of the WinForms programs (device tool, settings) open their windows. One test at a time:
# Mono's WinForms and libgdiplus are not safe to call from two threads at once (a native crash once in CI).
xvfb-run -a mono "$runner" tests/Program.Tests/bin/Debug/net48/Program.Tests.dll -noshadow -parallel none -xml tests/results/results.xml || status=$?

python3 - <<'PY'
import xml.etree.ElementTree as ET
root = ET.parse("tests/results/results.xml").getroot()
passed = failed = skipped = 0
for a in root.iter("assembly"):
    passed += int(a.get("passed", 0)); failed += int(a.get("failed", 0)) + int(a.get("errors", 0)); skipped += int(a.get("skipped", 0))
print(f"{passed} passed, {failed} failed" + (f", {skipped} skipped" if skipped else ""))
PY
exit $status
