#!/usr/bin/env bash
# Builds everything and runs the xunit tests under Mono (and Xvfb where there is no display).
# With ISOLATE=name the build goes to /tmp/art-name and the tests use a database of their own.
set -euo pipefail
cd "$(dirname "$0")"
ini=DAP.INI
if [ -n "${ISOLATE:-}" ]; then
  art=/tmp/art-$ISOLATE; mkdir -p "$art"; ini=$art/DAP.INI
  sed "s/^SQL_ODBC_ZDROJ=.*/SQL_ODBC_ZDROJ=danzneh_$ISOLATE/" DAP.INI > "$ini"
  DAP_INI=$ini db/setup.sh --fresh
  dotnet build tests/DANZNEH.Tests/DANZNEH.Tests.csproj --artifacts-path "$art" -nologo -v q -clp:ErrorsOnly
  bin=$art/bin/DANZNEH.Tests/debug; cp "$ini" "$bin/DAP.INI"
else
  db/setup.sh --fresh
  dotnet build DANZNEH.sln -c Debug -nologo -v q -clp:ErrorsOnly
  bin=tests/DANZNEH.Tests/bin/Debug/net48
fi
bin=$(realpath "$bin")
export MONO_IOMAP=all PGHOST=${PGHOST:-localhost}
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
out=$(mktemp)
run=(mono "$runner" "$bin/DANZNEH.Tests.dll" -noappdomain -parallel none "$@")
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a -n $((100 + RANDOM % 5000)) "${run[@]}"); fi
set +e
(cd "$bin" && "${run[@]}") 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
set -e
line=$(grep -E "Total: [0-9]+" "$out" | tail -1 || true)
if [ -n "$line" ]; then
  total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line"); failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
  errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
  echo "$((total - failed)) passed, $((failed + errors)) failed"
fi
rm -f "$out"
exit "$rc"
