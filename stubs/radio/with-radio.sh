#!/usr/bin/env bash
# Runs a command beside the radio stand-in: builds the pseudo-terminal shim that Mono's
# SerialPort needs and the user32 and winmm stand-ins, sets LD_PRELOAD, LD_LIBRARY_PATH and MONO_IOMAP,
# and with --model ID starts the stand-in
# radio on $RADIO_TTY (default /dev/ttyUSB90, where the program's port lists find it), logging
# the commands it receives to /tmp/radio-commands.log.
# Usage: stubs/radio/with-radio.sh [--model ID] COMMAND...
set -e
here=$(cd "$(dirname "$0")" && pwd)
[ "$here/ptyshim.so" -nt "$here/ptyshim.c" ] || gcc -shared -fPIC -o "$here/ptyshim.so" "$here/ptyshim.c" -ldl
user32=$(cd "$here/../user32" && pwd)
[ "$user32/libuser32.so" -nt "$user32/user32.c" ] || gcc -shared -fPIC -o "$user32/libuser32.so" "$user32/user32.c"
winmm=$(cd "$here/../winmm" && pwd)
[ "$winmm/libwinmm.so" -nt "$winmm/winmm.c" ] || gcc -shared -fPIC -o "$winmm/libwinmm.so" "$winmm/winmm.c"
# The SDR device stand-in (stubs/sdrplay), which the program builds beside itself, is found on
# LD_LIBRARY_PATH too when the program runs from a copy (as the test runner makes).
export LD_PRELOAD="$here/ptyshim.so" MONO_IOMAP=all LD_LIBRARY_PATH="$user32:$winmm:$(dirname "$here")/sdrplay${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
if [ "$1" = --model ]; then
  python3 "$here/radio_standin.py" "${RADIO_TTY:-/dev/ttyUSB90}" "$2" --log /tmp/radio-commands.log >/dev/null &
  radio=$!
  trap 'kill $radio 2>/dev/null; rm -f "${RADIO_TTY:-/dev/ttyUSB90}"' EXIT
  shift 2
  sleep 0.5
fi
"$@"
