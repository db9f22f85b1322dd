#!/bin/bash
# Builds everything and runs all tests under Mono; ends with a plain "N passed, N failed" line.
set -e
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
  Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:97
fi
dotnet build Motocho.sln -nologo -v q
bash stubs/win32/build.sh bin/Debug
bash stubs/win32/build.sh tests/bin/Debug
# The tests run as a new user would, in a home of their own, so that no earlier run's settings count.
export HOME=$(mktemp -d /tmp/motocho-tests-home.XXXXXX)
bash stubs/SqlServerStandIn/start.sh
set +e
dotnet test tests/Norlanex.Tests.csproj --no-build -nologo 2>&1 | tee /tmp/motocho-tests.log
status=${PIPESTATUS[0]}
summary=$(grep -aE "^(Passed|Failed)!" /tmp/motocho-tests.log | tail -1)
passed=$(echo "$summary" | sed -n 's/.*Passed: *\([0-9]*\).*/\1/p')
failed=$(echo "$summary" | sed -n 's/.*Failed: *\([0-9]*\).*/\1/p')
echo "tests: ${passed:-0} passed, ${failed:-0} failed"
[ -n "$passed" ] || status=1
exit $status
