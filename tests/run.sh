#!/usr/bin/env bash
# Builds the program, the stand-ins in stubs/ and the tests, then runs the tests under Mono
# with an X display (Xvfb), since many of them make forms.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/SECMGUI.Tests/SECMGUI.Tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner="${packages%/}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# The language setting lives under the application-data folder; tests get a fresh one.
export MONO_IOMAP=all XDG_CONFIG_HOME="$(mktemp -d)"
xvfb-run -a -s "-screen 0 1400x900x24" \
    mono "$runner" tests/SECMGUI.Tests/bin/Debug/net48/SECMGUI.Tests.dll -noshadow -parallel none "$@"
