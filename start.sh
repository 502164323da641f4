#!/usr/bin/env bash
# Starts DANZNEH.exe under Mono (under Xvfb where there is no display).
set -euo pipefail
cd "$(dirname "$0")"
db/setup.sh
dotnet build DANZNEH.csproj -c Debug -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all PGHOST=${PGHOST:-localhost}
cd bin/Debug/net48 && mkdir -p tlac/nextform
if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a -n $((100 + RANDOM % 5000)) mono DANZNEH.exe "$@"; fi
exec mono DANZNEH.exe "$@"
