#!/usr/bin/env bash
# Runs a command beside the radio stand-in: builds the pseudo-terminal shim that Mono's
# SerialPort needs, sets LD_PRELOAD and MONO_IOMAP, and with --model ID starts the stand-in
# radio on $RADIO_TTY (default /dev/ttyUSB90, where the program's port lists find it), logging
# the commands it receives to /tmp/radio-commands.log.
# Usage: stubs/radio/with-radio.sh [--model ID] COMMAND...
set -e
here=$(cd "$(dirname "$0")" && pwd)
[ "$here/ptyshim.so" -nt "$here/ptyshim.c" ] || gcc -shared -fPIC -o "$here/ptyshim.so" "$here/ptyshim.c" -ldl
export LD_PRELOAD="$here/ptyshim.so" MONO_IOMAP=all
if [ "$1" = --model ]; then
  python3 "$here/radio_standin.py" "${RADIO_TTY:-/dev/ttyUSB90}" "$2" --log /tmp/radio-commands.log >/dev/null &
  radio=$!
  trap 'kill $radio 2>/dev/null; rm -f "${RADIO_TTY:-/dev/ttyUSB90}"' EXIT
  shift 2
  sleep 0.5
fi
"$@"
