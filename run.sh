#!/usr/bin/env bash
# Builds (if needed) and starts the program under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/IM27xxAppli/IM27xxAppli.csproj -nologo -v q
# The USB port's stand-in is a pseudo-terminal: give it the modem lines Mono's SerialPort sets.
lib=stubs/ModemLines/bin/libmodemlines.so
[ -f "$lib" ] || { mkdir -p stubs/ModemLines/bin; gcc -shared -fPIC -o "$lib" stubs/ModemLines/modemlines.c -ldl; }
export LD_PRELOAD="$PWD/$lib"
cd src/IM27xxAppli/bin/Debug/net48
MONO_IOMAP=all exec mono IM27xxAppli.exe "$@"
