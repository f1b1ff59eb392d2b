#!/usr/bin/env bash
# Builds the library and its tests, then runs the tests in a 32-bit Mono process.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Program.Tests -c Release -nologo -v quiet
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
bash tools/mono32.sh "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/Program.Tests/bin/Release/net48/Program.Tests.dll -noshadow
