#!/usr/bin/env bash
# bash run.sh test   installs what is missing (Debian packages; NuGet through restore), builds
#                    both parts and the stand-ins, and runs the tests under Mono.
# bash run.sh start  builds if needed and starts SPEED DRIVER V2.1 under Mono through the serial
#                    events stand-in, on the pty port from stubs/serial with the stand-in
#                    controller on its far end, in $DISPLAY or, without one, in a private Xvfb.
# bash run.sh example ARGS...  builds if needed and runs the library example (examples/) with
#                    ARGS, on the same pty port and stand-in controller.
set -eu
cd "$(dirname "$0")"
top=$PWD
app=$top/PRIDENO.WinFormApp/bin/Debug/net48
tests=$top/tests/bin/Debug/net48
controller=$top/stubs/controller/bin/Debug/net48
example=$top/examples/LibraryExample/bin/Debug/net48

install() {
  local missing=""
  for p in mono-complete xvfb x11-utils socat gcc fonts-wqy-microhei; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
  done
  if [ -n "$missing" ]; then
    apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
  fi
}

build() {
  install
  dotnet build tests/PRIDENO.Tests.csproj -nologo -v q
  dotnet build stubs/controller/Controller.csproj -nologo -v q
  dotnet build examples/LibraryExample/LibraryExample.csproj -nologo -v q
  # The serial events stand-in starts the program from the program's own folder.
  cp stubs/serial/bin/Debug/net48/SerialEvents.exe stubs/serial/bin/Debug/net48/0Harmony.dll "$app"/
}

display() {
  [ -n "${DISPLAY:-}" ] && return 0
  local n=90
  while [ -e /tmp/.X11-unix/X$n ] || [ -e /tmp/.X$n-lock ]; do n=$((n + 1)); done
  Xvfb :$n -screen 0 1280x1024x24 >/dev/null 2>&1 &
  XVFB=$!
  export DISPLAY=:$n
  for _ in $(seq 100); do xdpyinfo -display :$n >/dev/null 2>&1 && return 0; sleep 0.1; done
  echo "run.sh: Xvfb :$n did not start" >&2; return 1
}

cleanup() {
  [ -n "${CONTROLLER:-}" ] && kill "$CONTROLLER" 2>/dev/null
  [ -n "${PRIDENO_SOCAT:-}" ] && kill "$PRIDENO_SOCAT" 2>/dev/null
  [ -n "${XVFB:-}" ] && kill "$XVFB" 2>/dev/null && wait "$XVFB" 2>/dev/null
  return 0
}
trap cleanup EXIT

# The pty pair with the stand-in controller on its far end.
line() {
  source stubs/serial/pty.sh
  mono "$controller/Controller.exe" "$PRIDENO_CONTROLLER" &
  CONTROLLER=$!
}

export MONO_IOMAP=all
case "${1:-}" in
  test)
    build
    display
    source stubs/serial/pty.sh
    # The runner is copied beside the tests so that Application.StartupPath is their folder.
    runner=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48
    cp "$runner"/* "$tests"/
    cd "$tests" && mono xunit.console.exe PRIDENO.Tests.dll -parallel none -noshadow -noappdomain
    ;;
  start)
    [ -f "$app/SerialEvents.exe" ] && [ -f "$controller/Controller.exe" ] || build
    display
    line
    cd "$app" && mono SerialEvents.exe "${@:2}"
    ;;
  example)
    [ -f "$example/LibraryExample.exe" ] && [ -f "$controller/Controller.exe" ] || build
    line
    mono "$example/LibraryExample.exe" "${@:2}"
    ;;
  *)
    echo "usage: bash run.sh test|start|example ARGS..." >&2; exit 2 ;;
esac
