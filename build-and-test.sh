#!/bin/bash
# Builds every project of the solution and runs all tests under Mono; prints "N passed, N failed".
set -e
cd "$(dirname "$0")"
# Windows Forms tests need a display: without one, run under Xvfb.
if [ -z "$DISPLAY" ] && command -v xvfb-run >/dev/null; then exec xvfb-run -a bash "$0" "$@"; fi
mkdir -p tests/bin
# One build-and-test at a time in this tree.
exec 9>tests/bin/.lock
flock 9
dotnet build AccessControl.sln -v q -nologo
PACKAGES=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
RUNNER="$PACKAGES/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
rm -f tests/bin/results.xml
set +e
# -noappdomain: at the end of a run the runner unloaded its test domain, and Mono aborting the threads the tests had
# left there (sockets of 015 and pelveRo's devices, Windows Forms) at times brought the whole runner down (SIGABRT).
MONO_IOMAP=all mono "$RUNNER" tests/bin/Debug/net48/Tests.dll -parallel none -noshadow -noappdomain -xml tests/bin/results.xml "$@"
status=$?
set -e
python3 - <<'PY'
import os, xml.etree.ElementTree as ET
if not os.path.exists("tests/bin/results.xml"):  # the runner died before writing its results
    print("0 passed, 1 failed")
    raise SystemExit
r = ET.parse("tests/bin/results.xml").getroot()
total = sum(int(a.get("total")) for a in r.iter("assembly"))
failed = sum(int(a.get("failed")) + int(a.get("errors", 0)) for a in r.iter("assembly"))
skipped = sum(int(a.get("skipped")) for a in r.iter("assembly"))
print(f"{total - failed - skipped} passed, {failed} failed")
PY
exit $status
