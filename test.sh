#!/usr/bin/env bash
# Builds everything and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build ELabel.sln -nologo -v:q
bash .ci/mariadb
bash .ci/cups
export MONO_IOMAP=all MONO_REGISTRY_PATH="$(mktemp -d)"
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/VelveTo.Tests/bin/Debug/net48/VelveTo.Tests.dll
