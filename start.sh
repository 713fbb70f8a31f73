#!/usr/bin/env bash
# Starts the program as a user starts it: MariaDB with database nccs, the native stand-ins, the
# broadcast server and classroom device stand-ins (stubs/), then controll.exe on this display.
set -e
cd "$(dirname "$0")"
root=$(pwd)

bash db/start.sh
bash stubs/native/build.sh >/dev/null
dotnet build -nologo -v q src/controll.csproj
dotnet build -nologo -v q stubs/ServerStandIn/ServerStandIn.csproj
dotnet build -nologo -v q stubs/DeviceStandIn/DeviceStandIn.csproj

mkdir -p /tmp/controll-device
mono stubs/ServerStandIn/bin/Debug/net48/ServerStandIn.exe \
    --device 0000000101,Room101,127.0.0.1 \
    --device 2000000102,Room102,127.0.0.102 \
    --device 4100000103,Decoder103,127.0.0.103 \
    --device 49000104,Cabinet104,127.0.0.104 &
server=$!
mono stubs/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe /tmp/controll-device --ip 127.0.0.1 &
device=$!
trap 'kill $server $device 2>/dev/null' EXIT

export MONO_IOMAP=all
export FONTCONFIG_FILE=$root/fonts.conf
export MONO_HELP_VIEWER=${MONO_HELP_VIEWER:-$(command -v xdg-open || command -v sensible-browser)}
cd src/bin/Debug/net48
mono controll.exe
