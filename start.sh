#!/usr/bin/env bash
# Starts the program with the stand-ins it needs: the connectBOX on /dev/ttyUSB0, the update
# server on 127.0.0.1:8765 (the address in src/Properties/Settings.cs), and the program through
# stubs/SerialHost with the modem-line library preloaded. Without a display it runs under Xvfb
# with openbox.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build TORRIVAN.slnx >/dev/null
gcc -shared -fPIC -O2 -o stubs/modemlines/modemlines.so stubs/modemlines/modemlines.c -ldl
trap 'kill $(jobs -p) 2>/dev/null' EXIT
python3 -u stubs/connectbox/connectbox.py /dev/ttyUSB0 &
python3 -m http.server 8765 --bind 127.0.0.1 --directory stubs/update-server >/dev/null 2>&1 &
run="LD_PRELOAD=$PWD/stubs/modemlines/modemlines.so mono stubs/SerialHost/bin/Debug/net48/SerialHost.exe"
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a -s "-screen 0 1280x1024x24" sh -c "openbox & $run"
else
  sh -c "$run"
fi
