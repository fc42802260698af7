#!/bin/sh
# Stand-in for the bench device: runs PumpConection against the simulated bench.
# Builds ptyfix.so if missing, starts bench.py in the background (the pty linked at $BENCH_PORT,
# default /dev/ttyUSB0), waits for the link, runs mono src/bin/$CONFIGURATION/net48/PumpConection.exe
# (CONFIGURATION defaults to Debug) from the repo root with LD_PRELOAD=ptyfix.so, and stops the
# simulator when the program, and the copy of it that it restarts, has exited. Extra arguments go
# to the program. Needs a display (DISPLAY, or run it under xvfb-run -a). BENCH_SPEED makes the
# bench's timed tests run faster.
set -eu

here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
config=${CONFIGURATION:-Debug}
port=${BENCH_PORT:-/dev/ttyUSB0}
exe="src/bin/$config/net48/PumpConection.exe"

if [ ! -f "$here/ptyfix.so" ]; then
    cc -shared -fPIC -o "$here/ptyfix.so" "$here/ptyfix.c" -ldl
fi
if [ ! -f "$root/$exe" ]; then
    echo "start.sh: $root/$exe not found (dotnet build src/PumpConection.csproj -c $config)" >&2
    exit 1
fi

# A link left by an earlier run would look ready before bench.py has replaced it.
if [ -L "$port" ]; then rm -f "$port"; fi

python3 "$here/bench.py" --port "$port" &
bench=$!
trap 'kill "$bench" 2>/dev/null || true; wait "$bench" 2>/dev/null || true' EXIT
trap 'exit 130' INT TERM

tries=0
until [ -L "$port" ]; do
    if ! kill -0 "$bench" 2>/dev/null || [ "$tries" -ge 100 ]; then
        echo "start.sh: the bench simulator did not link $port" >&2
        exit 1
    fi
    tries=$((tries + 1))
    sleep 0.1
done

cd "$root"
status=0
LD_PRELOAD="$here/ptyfix.so${LD_PRELOAD:+:$LD_PRELOAD}" mono "$exe" "$@" || status=$?
# Application.Restart (after the first-run language choice) starts a new copy of the program
# before the first one exits; the bench stays up until no copy run from here is left.
running() {
    for p in /proc/[0-9]*; do
        case $(tr '\0' ' ' 2>/dev/null <"$p/cmdline") in
            *"$exe"*) [ "$(readlink "$p/cwd")" = "$root" ] && return 0 ;;
        esac
    done
    return 1
}
while running; do sleep 1; done
exit "$status"
