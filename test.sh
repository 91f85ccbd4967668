#!/usr/bin/env bash
# Builds everything and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build ELabel.sln -nologo -v:q
bash .ci/mariadb
bash .ci/cups
export MONO_IOMAP=all MONO_REGISTRY_PATH="$(mktemp -d)"
# The console runner runs from the tests' folder: the forms look beside the program they run in
# (Label\, plugins\), and that folder holds what the programs have beside them.
out=tests/VelveTo.Tests/bin/Debug/net48
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/* "$out"
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$out/xunit.console.exe" "$out/VelveTo.Tests.dll"
