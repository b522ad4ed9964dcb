#!/usr/bin/env bash
# Builds every part and runs all the tests (see README.md), with the SQL Server stand-in on a fresh
# SQLite file at 127.0.0.1:14331 for the duration of the run, and the terminal stand-in libterminal.so.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build TimeSystem.sln -nologo -v q
gcc -shared -fPIC -O2 -o tests/TimeSystem.Tests/bin/Debug/net48/libterminal.so stubs/terminal/terminal.c
nuget_root=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$nuget_root/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
work=$(mktemp -d)
mono stubs/SqlServer/bin/Debug/net48/SqlServerStub.exe 14331 "$work/test.db" db/TimeSystem.sql > "$work/stub.log" 2>&1 &
stub=$!
trap 'kill $stub 2>/dev/null || true; rm -rf "$work"' EXIT
for _ in $(seq 50); do grep -q listening "$work/stub.log" && break; sleep 0.2; done
cd tests/TimeSystem.Tests/bin/Debug/net48
MONO_IOMAP=all xvfb-run -a mono "$runner" TimeSystem.Tests.dll -noshadow "$@"
