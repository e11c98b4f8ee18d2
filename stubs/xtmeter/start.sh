#!/usr/bin/env bash
# Starts the XT meter stand-in on a serial port name: builds the pty shim (../bin/libptyshim.so, for the
# program's LD_PRELOAD) and the stand-in when their sources are newer, then lets socat make a
# pseudo-terminal, link it as PORT and join it to the stand-in. Runs until stopped (Ctrl-C or kill).
# Usage: stubs/xtmeter/start.sh PORT READINGS.csv [SERIAL] [mg/dL|mmol/L]
#        stubs/xtmeter/start.sh --build      (only builds)
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
if [ ! "$here/../bin/libptyshim.so" -nt "$here/../ptyshim.c" ]; then
  mkdir -p "$here/../bin" && gcc -shared -fPIC -o "$here/../bin/libptyshim.so" "$here/../ptyshim.c" -ldl
fi
if [ ! "$here/bin/xtmeter.exe" -nt "$here/Program.cs" ]; then
  dotnet build "$here/xtmeter.csproj" -v q -nologo >&2
fi
[ "${1:-}" = "--build" ] && exit 0
port=$1; shift
exec socat "pty,raw,echo=0,link=$port" "EXEC:mono $here/bin/xtmeter.exe $*"
