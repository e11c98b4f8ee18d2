#!/usr/bin/env bash
# Builds the program and the tests into app/, then runs every test under mono and Xvfb.
# Prints a closing line "N passed, N failed"; exits non-zero when a test or the build fails.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build JALMELIO.slnx -v q -nologo || exit 1
dotnet build tests/JALMELIO.Tests.csproj -v q -nologo || exit 1
bash stubs/xtmeter/start.sh --build || exit 1
# The tests run in a copy of the app folder, with the runner beside the program, so that
# Application.StartupPath (settings, database, templates) is that temporary app folder.
run=$(mktemp -d)
cp -r app/. "$run"/
pkgs=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')
cp "$pkgs"/xunit.runner.console/2.9.3/tools/net48/xunit* "$run"/
export MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/bin/libptyshim.so"
(cd "$run" && xvfb-run -a mono xunit.console.exe JALMELIO.Tests.dll -noshadow -xml TestResults.xml "$@")
rc=$?
cp "$run"/TestResults.xml app/TestResults.xml 2>/dev/null || { rm -rf "$run"; echo "0 passed, 1 failed"; exit 1; }
rm -rf "$run"
total=$(grep -o 'total="[0-9]*"' app/TestResults.xml | head -1 | grep -o '[0-9]*')
failed=$(grep -o 'failed="[0-9]*"' app/TestResults.xml | head -1 | grep -o '[0-9]*')
skipped=$(grep -o 'skipped="[0-9]*"' app/TestResults.xml | head -1 | grep -o '[0-9]*')
echo "$((total - failed - skipped)) passed, $failed failed, $skipped skipped"
exit $rc
