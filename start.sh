#!/bin/bash
# Starts SQL administration under Mono in a real window, with the stand-ins it needs from stubs/:
# the SQL Server stand-in on 127.0.0.1:14330 (login sa / StandIn1, drives under ./standin-data)
# and the SQL formatter stand-in service on 127.0.0.1:8089. Without a display it starts Xvfb on :99.
# Usage: bash start.sh [program parameters, e.g. /SQL /S:127.0.0.1,14330 /D:master]
cd "$(dirname "$0")"
dotnet build SQLAdministration.slnx -nologo -v q || exit 1
pids=""
trap '[ -n "$pids" ] && kill $pids 2>/dev/null' EXIT
# standin NAME PORT [ARGS]: builds stubs/NAME, starts it on PORT and waits until 127.0.0.1:PORT answers
standin() {
    [ -f stubs/$1/$1.csproj ] || return 0
    dotnet build stubs/$1/$1.csproj -nologo -v q || exit 1
    dotnet stubs/$1/bin/Debug/net10.0/$1.dll --port "${@:2}" &
    pids="$pids $!"
    until (: >/dev/tcp/127.0.0.1/$2) 2>/dev/null; do
        kill -0 $! 2>/dev/null || { echo "start.sh: $1 ended before port $2 answered" >&2; exit 1; }
        sleep 0.2
    done
}
mkdir -p standin-data
standin SqlServerStandIn 14330 --root "$PWD/standin-data" --login sa:StandIn1
standin SQLFormatterService 8089
if [ -z "$DISPLAY" ]; then
    Xvfb :99 -screen 0 1280x900x24 >/dev/null 2>&1 &
    pids="$pids $!"
    export DISPLAY=:99
    sleep 1
fi
cd out && MONO_IOMAP=all mono SQLAdministration.exe "$@"
