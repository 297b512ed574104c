#!/usr/bin/env bash
# Builds everything and runs the xunit tests under Mono (with a virtual display).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build tests/tests.csproj -nologo -v q
dotnet build stubs/panel/panel.csproj -nologo -v q
dotnet build src/DGVPrinterHelper/DGVPrinterHelper.csproj -nologo -v q
runner=$(find ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48 -name xunit.console.exe | head -1)
set +e
xvfb-run -a mono "$runner" tests/bin/Debug/net48/tests.dll -noshadow -parallel none | tee /tmp/w_panel_opr_tests.log
rc=${PIPESTATUS[0]}
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' /tmp/w_panel_opr_tests.log | tail -1 |
  { read t e f; [ -n "$t" ] && echo "$((t - e - f)) passed, $((e + f)) failed"; }
exit $rc
