#!/usr/bin/env bash
# Builds RTK-Manager and starts it against the receiver stand-in, which it offers as /dev/ttyUSB9.
set -e
cd "$(dirname "$0")"
bash stubs/build.sh
dir=$(mktemp -d)
socat pty,link=/dev/ttyUSB9,raw,echo=0 pty,link="$dir/device",raw,echo=0 &
socat_pid=$!
trap 'kill $receiver_pid $socat_pid 2>/dev/null; rm -rf "$dir"' EXIT
while [ ! -e "$dir/device" ]; do sleep 0.1; done
export LD_PRELOAD=$PWD/stubs/bin/ptyshim.so LD_LIBRARY_PATH=$PWD/stubs/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}
mono stubs/Receiver/bin/Debug/net48/Receiver.exe "$dir/device" &
receiver_pid=$!
mono src/bin/Debug/net48/IAPTool.exe
