#!/usr/bin/env bash
# Starts BootWhats here: builds it, starts the stubs/Online stand-in, and runs the program under
# Mono in the folder run/ (its EvnoVex tree, databases and conf.txt live there), under Xvfb when
# there is no display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/BootWhats.csproj -v q -nologo
dotnet build stubs/Online -v q -nologo
dotnet stubs/Online/bin/Debug/net10.0/Online.dll --urls http://127.0.0.1:5057 >/tmp/bootwhats-online.log 2>&1 &
online=$!
trap 'kill $online 2>/dev/null || true' EXIT
for i in $(seq 60); do (echo >/dev/tcp/127.0.0.1/5057) 2>/dev/null && break; sleep 1; done
mkdir -p run && cd run
if [ -n "${DISPLAY:-}" ]; then
  mono ../src/bin/Debug/net48/BootWhats.exe
else
  xvfb-run -a -s "-screen 0 1280x900x24" mono ../src/bin/Debug/net48/BootWhats.exe
fi
