#!/usr/bin/env bash
# Builds everything (program, stand-ins, tests) and runs the tests under Mono and Xvfb.
# Prints a closing line "N passed, N failed"; exits non-zero when the build or a test fails.
set -u
cd "$(dirname "$0")/.."
dotnet build tests/GoTool_2.Tests/GoTool_2.Tests.csproj -nologo -v q || exit 1
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
# The tests start from the program's default settings, with the network search pointed at this
# machine, where the stand-in printers answer.
rm -f bin/TestResults.xml
printf '[Search]\nBroadcastIP=127.0.0.1\n' > bin/Setup.ini
xvfb-run -a -s "-screen 0 1280x1024x24" env LD_PRELOAD="$PWD/bin/SDK/libptyshim.so" mono "$runner" bin/GoTool_2.Tests.dll -noshadow -parallel none -xml bin/TestResults.xml "$@"
rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
try:
    a = ET.parse("bin/TestResults.xml").getroot().find("assembly")
    print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors', '0'))} failed")
except Exception as e:
    print("0 passed, 1 failed")
PY
pkill -f "$PWD/bin/StandInPrinter.exe" 2>/dev/null
exit $rc
