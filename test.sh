#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb, with the stubs/Online stand-in started beside them.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/Online -v q -nologo
dotnet stubs/Online/bin/Debug/net10.0/Online.dll --urls http://127.0.0.1:5057 >/tmp/bootwhats-online.log 2>&1 &
online=$!
trap 'kill $online 2>/dev/null || true' EXIT
for i in $(seq 60); do (echo >/dev/tcp/127.0.0.1/5057) 2>/dev/null && break; sleep 1; done
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/BootWhats.Tests/BootWhats.Tests.csproj -nologo --blame-hang-timeout 10m
