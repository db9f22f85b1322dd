#!/bin/bash
# Starts the program: builds it if needed, starts the SQL Server stand-in and runs the program under Mono
# (under Xvfb when there is no display).
set -e
cd "$(dirname "$0")"
if [ ! -f bin/Debug/PelreLio.Motocho.Win.App.exe ]; then
  dotnet build Motocho.sln -nologo -v q
fi
bash stubs/win32/build.sh bin/Debug
bash stubs/SqlServerStandIn/start.sh
if [ -z "$DISPLAY" ]; then
  Xvfb :98 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:98
  echo "no display: running under Xvfb on $DISPLAY"
fi
cd bin/Debug
MONO_IOMAP=all exec mono PelreLio.Motocho.Win.App.exe "$@"
