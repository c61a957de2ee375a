#!/usr/bin/env bash
# Builds (if needed) and starts the meter's stand-in, e.g. ./meter.sh --model IM2704 --port 3500
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/MeterStandIn/MeterStandIn.csproj -nologo -v q > /dev/null
exec mono stubs/MeterStandIn/bin/Debug/net48/MeterStandIn.exe "$@"
