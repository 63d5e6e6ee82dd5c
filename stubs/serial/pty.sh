# Stand-in for the RS232 line to the controller; sourced by run.sh.
# A socat pair of pseudo-terminals: PRIDENO_PORT (default /dev/ttyUSB0) is the program's port,
# PRIDENO_CONTROLLER (default /tmp/pty-controller) the other end, free for whoever plays the
# controller. Builds the LD_PRELOAD shim that lets Mono open a pty and exports LD_PRELOAD for it.
here=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
export PRIDENO_PORT=${PRIDENO_PORT:-/dev/ttyUSB0}
export PRIDENO_CONTROLLER=${PRIDENO_CONTROLLER:-/tmp/pty-controller}
mkdir -p "$here/bin"
[ "$here/bin/libptyshim.so" -nt "$here/ptyshim.c" ] ||
  gcc -shared -fPIC -O2 -Wall -o "$here/bin/libptyshim.so" "$here/ptyshim.c" -ldl || return 1
if [ ! -e "$PRIDENO_PORT" ]; then
  socat pty,raw,echo=0,link="$PRIDENO_PORT" pty,raw,echo=0,link="$PRIDENO_CONTROLLER" &
  PRIDENO_SOCAT=$!
  for _ in $(seq 50); do [ -e "$PRIDENO_PORT" ] && [ -e "$PRIDENO_CONTROLLER" ] && break; sleep 0.1; done
fi
[ -e "$PRIDENO_PORT" ] || { echo "pty.sh: $PRIDENO_PORT did not appear" >&2; return 1; }
export LD_PRELOAD="$here/bin/libptyshim.so${LD_PRELOAD:+:$LD_PRELOAD}"
