#!/usr/bin/env bash
# Starts the update server's stand-in on 127.0.0.1: a folder holding version.json (with the latest
# version given) and the setup file it names, served by Python's http.server.
#   ./update-server.sh [PORT] [LATEST_VERSION]      e.g. ./update-server.sh 8000 9.0.0
set -euo pipefail
cd "$(dirname "$0")"
port=${1:-8000}
latest=${2:-9.0.0}
dir=$(mktemp -d)
sed "s/\"latest_ver\": \"[^\"]*\"/\"latest_ver\": \"$latest\"/" stubs/UpdateServer/version.json > "$dir/version.json"
mcs -nologo -r:System.Windows.Forms -out:"$dir/IM27xxAppli_setup.exe" stubs/UpdateServer/Setup.cs
echo "update server stand-in: http://127.0.0.1:$port/ serving $dir"
exec python3 -m http.server --bind 127.0.0.1 "$port" --directory "$dir"
