#!/usr/bin/env bash
# Starts the program on the stand-ins in stubs/: builds it, runs the weather stand-in on
# 127.0.0.1 and the program under Mono (under Xvfb when there is no display).
# Usage: bash start.sh [NMEA file]   (default: stubs/sample.nmea)
set -e
cd "$(dirname "$0")"
nmea=$(realpath "${1:-stubs/sample.nmea}")
dotnet build Dbasic.slnx -nologo -v q -clp:ErrorsOnly
port=${WEATHER_PORT:-8089}
python3 stubs/weather.py "$port" &
weather=$!
trap 'kill $weather 2>/dev/null' EXIT
export MONO_IOMAP=all http_proxy=http://127.0.0.1:$port GPS_NMEA_FILE=$nmea
cd Dbasic/bin
if [ -n "${DISPLAY:-}" ]; then mono Dbasic.exe; else xvfb-run -a mono Dbasic.exe; fi
