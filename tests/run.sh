#!/usr/bin/env bash
# Builds Program.sln and runs every test under Mono; prints the totals as "N passed, N failed".
# Usage (from the repository root): bash tests/run.sh
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all

dotnet build Program.sln -nologo -v q -clp:ErrorsOnly

packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
mkdir -p tests/results
status=0
mono "$runner" tests/Program.Tests/bin/Debug/net48/Program.Tests.dll -noshadow -xml tests/results/results.xml || status=$?

python3 - <<'PY'
import xml.etree.ElementTree as ET
root = ET.parse("tests/results/results.xml").getroot()
passed = failed = skipped = 0
for a in root.iter("assembly"):
    passed += int(a.get("passed", 0)); failed += int(a.get("failed", 0)) + int(a.get("errors", 0)); skipped += int(a.get("skipped", 0))
print(f"{passed} passed, {failed} failed" + (f", {skipped} skipped" if skipped else ""))
PY
exit $status
