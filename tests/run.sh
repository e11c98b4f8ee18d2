#!/usr/bin/env bash
# Builds the program and the tests into app/, then runs every test under mono and Xvfb.
# Prints a closing line "N passed, N failed"; exits non-zero when a test or the build fails.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build JALMELIO.slnx -v q -nologo || exit 1
dotnet build tests/JALMELIO.Tests.csproj -v q -nologo || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
xvfb-run -a mono "$runner" app/JALMELIO.Tests.dll -noshadow -xml app/TestResults.xml "$@"
rc=$?
total=$(grep -o 'total="[0-9]*"' app/TestResults.xml | head -1 | grep -o '[0-9]*')
failed=$(grep -o 'failed="[0-9]*"' app/TestResults.xml | head -1 | grep -o '[0-9]*')
skipped=$(grep -o 'skipped="[0-9]*"' app/TestResults.xml | head -1 | grep -o '[0-9]*')
echo "$((total - failed - skipped)) passed, $failed failed, $skipped skipped"
exit $rc
