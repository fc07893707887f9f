#!/usr/bin/env bash
# Part of the bench stand-in for the instruments (see README.md). Builds the ioctl shim, then:
#   start.sh           starts the bench and the program against it (one command)
#   start.sh --bench   runs the bench alone, in the foreground
#   start.sh --test    runs the test suite (its tests start their own bench)
set -e
here="$(cd "$(dirname "$0")" && pwd)"
root="$(cd "$here/../.." && pwd)"
shim="${TMPDIR:-/tmp}/cyletia_ioctl_shim.so"
gcc -shared -fPIC -O2 -o "$shim" "$here/ioctl_shim.c" -ldl
export MONO_IOMAP=all
case "$1" in
  --bench) shift; exec python3 -u "$here/bench.py" "$@" ;;
  --test) shift; cd "$root"; LD_PRELOAD="$shim" exec xvfb-run -a dotnet test "$@" ;;
esac
log="${TMPDIR:-/tmp}/cyletia_bench.log"
python3 -u "$here/bench.py" > "$log" &
bench=$!
trap 'kill $bench' EXIT
until grep -q "bench ready" "$log"; do sleep 0.2; done
cat "$log"
[ -f "$root/src/bin/Debug/net48/CyleTia.exe" ] || dotnet build "$root/src/CyleTia.csproj"
cd "$root/src/bin/Debug/net48"
LD_PRELOAD="$shim" VISA_DEVICE=/dev/ttyUSB-keithley mono CyleTia.exe
