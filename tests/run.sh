#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono with xunit's net48 console
# runner. They need the database of db/start.sh and a display (DISPLAY, e.g. Xvfb's).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/MdrData.Tests -nologo -v q
packages=${NUGET_PACKAGES:-$HOME/.nuget/packages}
mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/MdrData.Tests/bin/Debug/net48/MdrData.Tests.dll -noshadow "$@"
