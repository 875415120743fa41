#!/usr/bin/env bash
# Builds every part of InjecaoCompleta and runs the tests under Mono; ends with "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"

dotnet build InjecaoCompleta.sln -c Release -nologo -clp:ErrorsOnly

runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
results=tests/InjecaoCompleta.Tests/bin/Release/net48/results.xml
mono "$runner" tests/InjecaoCompleta.Tests/bin/Release/net48/InjecaoCompleta.Tests.dll -noappdomain -xml "$results" || true

python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
passed, failed, errors = (int(a.get(k, 0)) for k in ("passed", "failed", "errors"))
print(f"{passed} passed, {failed + errors} failed")
sys.exit(1 if failed + errors or passed == 0 else 0)
PY
