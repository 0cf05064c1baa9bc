#!/usr/bin/env bash
# Builds everything and runs the xunit tests under Mono, in a virtual display for the windows;
# ends with the line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build NorreLia.sln -nologo -v:q -clp:NoSummary || exit 1
rm -f tests/bin/results.xml
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
xvfb-run -a mono "$runner" tests/bin/Debug/NorreLia.Tests.dll -noshadow -parallel none -xml tests/bin/results.xml
rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("tests/bin/results.xml").getroot().find("assembly")
print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed")
PY
exit $rc
