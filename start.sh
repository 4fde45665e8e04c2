#!/bin/sh
# Builds NOTE_MAIN and starts it under Mono with the stand-ins from stubs/: the folder scanner
# (SCANNER_FEEDER, default stubs/feeder), user32 and the upload service on 127.0.0.1:UPLOAD_PORT.
set -e
cd "$(dirname "$0")"
root=$(pwd)
out=src/bin/Debug/net48
dotnet build src -nologo -v q
dotnet build stubs/UploadServer -nologo -v q
gcc -shared -fPIC -o $out/libuser32.so stubs/user32/user32.c
ln -sf libuser32.so $out/libUser32.so

SCANNER_FEEDER=${SCANNER_FEEDER:-$root/stubs/feeder}
export SCANNER_FEEDER
dotnet stubs/UploadServer/bin/Debug/net10.0/UploadServer.dll "${UPLOAD_PORT:-8898}" "${UPLOAD_TOKEN:-test-token}" "$root/uploaded" &
pids=$!
if [ -z "$DISPLAY" ]; then
    n=99
    while [ -e /tmp/.X11-unix/X$n ]; do n=$((n + 1)); done
    Xvfb :$n -screen 0 1280x1024x24 >/dev/null 2>&1 &
    pids="$pids $!"
    DISPLAY=:$n
    export DISPLAY
    sleep 1
fi
trap 'kill $pids 2>/dev/null' EXIT INT TERM
echo "NOTE_MAIN on DISPLAY=$DISPLAY, feeder $SCANNER_FEEDER"
cd $out && mono NOTE_MAIN.exe
