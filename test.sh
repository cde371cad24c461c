#!/usr/bin/env bash
# Builds everything and runs all tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Velsalor.sln -nologo -v q
export MONO_IOMAP=all
xvfb-run -a mono tests/bin/Debug/net48/xunit.console.exe tests/bin/Debug/net48/Velsalor.Tests.dll "$@"
