#!/usr/bin/env bash
# Builds the program, the meter's stand-in and the tests, then runs the tests under Mono in a
# virtual X display (some tests create forms).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build IM27xxAppli.slnx -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
export MONO_IOMAP=all
# The USB port's stand-in is a pseudo-terminal: give it the modem lines Mono's SerialPort sets.
lib=stubs/ModemLines/bin/libmodemlines.so
[ -f "$lib" ] || { mkdir -p stubs/ModemLines/bin; gcc -shared -fPIC -o "$lib" stubs/ModemLines/modemlines.c -ldl; }
export LD_PRELOAD="$PWD/$lib"
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/IM27xxAppli.Tests/bin/Debug/net48/IM27xxAppli.Tests.dll -parallel none | tee /tmp/xunit.$$.log
# One plain closing line: "N passed, N failed"
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/xunit.$$.log |
    awk '{ printf "%d passed, %d failed, %d skipped\n", $1-$2-$3-$4, $2+$3, $4 }'
rm -f /tmp/xunit.$$.log
