#!/usr/bin/env bash
# Builds every part and runs all the tests (see README.md).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build TimeSystem.sln -nologo -v q
nuget_root=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$nuget_root/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
cd tests/TimeSystem.Tests/bin/Debug/net48
MONO_IOMAP=all xvfb-run -a mono "$runner" TimeSystem.Tests.dll "$@"
