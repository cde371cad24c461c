#!/usr/bin/env bash
# Builds everything and runs all tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Velsalor.sln -nologo -v q
export MONO_IOMAP=all
# Xvfb resets when its last client leaves, and the test process opens and closes a first
# connection before WinForms opens its own, which a server still resetting refuses ("Could not
# open display"): -noreset keeps it up. The server number starts at a random base, so that runs
# started together rarely try the same one (xvfb-run -a gives up after ten taken numbers).
xvfb-run -n $((100 + RANDOM % 800)) -a -s "-screen 0 1280x1024x24 -noreset" mono tests/bin/Debug/net48/xunit.console.exe tests/bin/Debug/net48/Velsalor.Tests.dll "$@"
