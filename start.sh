#!/usr/bin/env bash
# Starts the program with the stand-ins it needs: the update server on 127.0.0.1:8765 (the
# address in src/Properties/Settings.cs). Without a display it runs under Xvfb with openbox.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build TORRIVAN.slnx >/dev/null
trap 'kill $(jobs -p) 2>/dev/null' EXIT
python3 -m http.server 8765 --bind 127.0.0.1 --directory stubs/update-server >/dev/null 2>&1 &
run="mono src/bin/Debug/net48/TORRIVAN.exe"
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a sh -c "openbox & $run"
else
  $run
fi
