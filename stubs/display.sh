#!/usr/bin/env bash
# Stand-in for a desktop with two monitors: runs the given command with DISPLAY on Xorg's dummy
# driver set up by xorg.conf beside this file, starting that X server and the openbox window manager
# first when none answers.
# Usage: stubs/display.sh COMMAND [ARGS...]
export DISPLAY=${DISPLAY:-:7}
if ! xdotool getmouselocation >/dev/null 2>&1; then
    Xorg "$DISPLAY" -config "$(cd "$(dirname "$0")" && pwd)/xorg.conf" -novtswitch -sharevts -noreset -nolisten tcp \
        -logfile /tmp/xorg-dummy.log >/dev/null 2>&1 &
    for _ in $(seq 50); do xdotool getmouselocation >/dev/null 2>&1 && break; sleep 0.2; done
    openbox >/dev/null 2>&1 &
    sleep 1
fi
exec "$@"
