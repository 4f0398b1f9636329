#!/usr/bin/env bash
# Starts the program with its stand-ins: builds them and the program, plays the device on the disk
# image stubs/bin/device.img at the port /tmp/lorvitro-device, and opens the main window with the
# LD_PRELOAD library that lets Mono open that port (under Xvfb when there is no display).
set -e
cd "$(dirname "$0")/.."
make -s -C stubs
dotnet build src -nologo -v q
stubs/bin/device stubs/bin/device.img /tmp/lorvitro-device &
device=$!
trap 'kill $device' EXIT
export LD_PRELOAD=$PWD/stubs/bin/ptyioctl.so
if [ -n "${DISPLAY:-}" ]; then
  mono src/bin/Debug/net48/LorviTro.exe
else
  xvfb-run -a -s "-screen 0 1024x768x24" mono src/bin/Debug/net48/LorviTro.exe
fi
