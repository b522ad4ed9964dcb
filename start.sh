#!/usr/bin/env bash
# Starts the program (see README.md): builds it, starts the SQL Server stand-in on 127.0.0.1:14330
# with its data in timesystem.db (or the file given), runs TimeSystem.exe under Mono, and stops the
# stand-in when the program closes. Without a display, run it as: xvfb-run -a bash start.sh
set -euo pipefail
cd "$(dirname "$0")"
data=$(realpath -m "${1:-timesystem.db}")
dotnet build src/TimeSystem/TimeSystem.csproj -nologo -v q
dotnet build stubs/SqlServer/SqlServerStub.csproj -nologo -v q
out=src/TimeSystem/bin/Debug/net48
gcc -shared -fPIC -O2 -o "$out/libterminal.so" stubs/terminal/terminal.c
log=$(mktemp)
mono stubs/SqlServer/bin/Debug/net48/SqlServerStub.exe 14330 "$data" db/TimeSystem.sql > "$log" 2>&1 &
stub=$!
trap 'kill $stub 2>/dev/null || true; rm -f "$log"' EXIT
for _ in $(seq 50); do grep -q listening "$log" && break; sleep 0.2; done
cd "$out"
MONO_IOMAP=all mono TimeSystem.exe
