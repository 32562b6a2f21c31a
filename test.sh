#!/usr/bin/env bash
# Installs what this machine lacks (Mono, WinForms, Xvfb, a window manager, gcc), builds the
# program with its stand-ins and runs the tests under Xvfb with openbox, with the modem-line
# library preloaded (see README).
set -euo pipefail
cd "$(dirname "$0")"
packages="mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth openbox gcc python3"
if ! dpkg -s $packages >/dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi
dotnet build TORRIVAN.slnx
gcc -shared -fPIC -O2 -o stubs/modemlines/modemlines.so stubs/modemlines/modemlines.c -ldl
log=$(mktemp)
LD_PRELOAD="$PWD/stubs/modemlines/modemlines.so" xvfb-run -a sh -c 'openbox & dotnet test TORRIVAN.slnx --no-build' 2>&1 | tee "$log"
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\),.*/\2 passed, \1 failed/p' "$log"
