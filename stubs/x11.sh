#!/usr/bin/env bash
# Runs a command on X11 with the user32 stand-in (stubs/user32): builds libuser32.so, puts it on
# LD_LIBRARY_PATH, and where no DISPLAY is set starts Xvfb with the openbox window manager and the
# trayer system tray (at the bottom right, where the program's icon shows) first.
set -e
here=$(cd "$(dirname "$0")" && pwd)
gcc -shared -fPIC -o "$here/user32/libuser32.so" "$here/user32/user32.c" -lX11 -lXRes -lpthread
if [ -z "${DISPLAY:-}" ]; then
  n=5
  while [ -e /tmp/.X11-unix/X$n ] || [ -e /tmp/.X$n-lock ]; do n=$((n + 1)); done
  Xvfb :$n -screen 0 1024x768x24 >/dev/null 2>&1 &
  xvfb=$!
  export DISPLAY=:$n
  for i in $(seq 50); do [ -e /tmp/.X11-unix/X$n ] && break; sleep 0.1; done
  openbox >/dev/null 2>&1 &
  wm=$!
  trap 'kill $wm $xvfb 2>/dev/null' EXIT
  sleep 1
  trayer --edge bottom --align right --widthtype pixel --width 100 --height 24 >/dev/null 2>&1 &
  tray=$!
  trap 'kill $tray $wm $xvfb 2>/dev/null' EXIT
  sleep 1
  echo "Started Xvfb, openbox and trayer on display $DISPLAY"
fi
export LD_LIBRARY_PATH="$here/user32${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
"$@"
