#!/usr/bin/env bash
# Builds (if needed) and starts the program under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/IM27xxAppli/IM27xxAppli.csproj -nologo -v q
cd src/IM27xxAppli/bin/Debug/net48
MONO_IOMAP=all exec mono IM27xxAppli.exe "$@"
