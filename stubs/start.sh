#!/usr/bin/env bash
# Starts the Home window joined to the display module stand-in (stubs/DeviceStandIn) over a virtual
# serial port pair made by socat. The program's end is linked at $1 (default /dev/ttyUSB0), where
# Refresh Port lists it. Closing the window ends the stand-in and socat.
set -e
cd "$(dirname "$0")/.."
port=${1:-/dev/ttyUSB0}
module=$(mktemp -d)/module
dotnet build -v q -nologo DQR111.slnx >/dev/null
socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$module" &
socat_pid=$!
trap 'kill $module_pid $socat_pid 2>/dev/null' EXIT
while [ ! -e "$module" ] || [ ! -e "$port" ]; do sleep 0.1; done
mono stubs/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe "$module" &
module_pid=$!
echo "Pick $port in Com Port (Refresh Port lists it), then press Connect."
if [ -n "$DISPLAY" ]; then
    mono src/bin/Debug/net48/DQR111.exe
else
    xvfb-run -a mono src/bin/Debug/net48/DQR111.exe
fi
