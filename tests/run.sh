#!/bin/bash
# Builds the program, its stand-ins and the tests, then runs the tests with xunit's console runner under Mono
# (in a virtual X display when there is none). Usage: bash tests/run.sh
set -e
cd "$(dirname "$0")/.."
dotnet build SQLAdministration.slnx -nologo -v q
for p in stubs/*/*.csproj examples/*/*.csproj; do
    case "$p" in stubs/RTBWrapper/*) ;; *) [ -f "$p" ] && dotnet build "$p" -nologo -v q ;; esac
done
cd out/tests
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
    xvfb-run -a -s "-screen 0 1280x900x24" mono xunit.console.exe SQLAdministration.Tests.dll -parallel none -noshadow
else
    mono xunit.console.exe SQLAdministration.Tests.dll -parallel none -noshadow
fi
