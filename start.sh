#!/bin/bash
# Starts SQL administration under Mono in a real window, with the stand-ins it needs from stubs/:
# the SQL Server stand-in on 127.0.0.1:14330 (login sa / StandIn1, drives under ./standin-data)
# and the SQL formatter stand-in service on 127.0.0.1:8089. Without a display it starts Xvfb on :99.
# Usage: bash start.sh [program parameters, e.g. /SQL /S:127.0.0.1,14330 /D:master]
cd "$(dirname "$0")"
dotnet build SQLAdministration.slnx -nologo -v q || exit 1
pids=""
if [ -f stubs/SqlServerStandIn/SqlServerStandIn.csproj ]; then
    mkdir -p standin-data
    dotnet run --project stubs/SqlServerStandIn -- --port 14330 --root "$PWD/standin-data" --login sa:StandIn1 &
    pids="$pids $!"
fi
if [ -f stubs/SQLFormatterService/SQLFormatterService.csproj ]; then
    dotnet run --project stubs/SQLFormatterService -- --port 8089 &
    pids="$pids $!"
fi
trap '[ -n "$pids" ] && kill $pids 2>/dev/null' EXIT
if [ -z "$DISPLAY" ]; then
    Xvfb :99 -screen 0 1280x900x24 >/dev/null 2>&1 &
    pids="$pids $!"
    export DISPLAY=:99
    sleep 1
fi
sleep 3
cd out && MONO_IOMAP=all mono SQLAdministration.exe "$@"
