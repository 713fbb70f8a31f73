#!/bin/sh
# Builds the native stand-ins in this folder (see the comment at the top of each .c file) into
# out/*.so with gcc, for x86_64 Linux. src/app.config maps the app's DLL names to these files.
# Safe to run again: every library is rebuilt in place.
set -e
cd "$(dirname "$0")"
mkdir -p out
for pair in user32:libuser32stub winmm:libwinmmstub audio_api:libaudioapistub \
            hcnetsdk:libhcnetsdkstub nvssdk:libnvssdkstub nslook:libnslookstub; do
    src=${pair%%:*}
    lib=${pair#*:}
    gcc -shared -fPIC -O2 -Wall -o "out/$lib.so" "$src.c" -lpthread -ldl
done
echo "native stand-ins built in $(pwd)/out"
