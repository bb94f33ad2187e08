#!/usr/bin/env bash
# Starts PeltaTec here, doing the installer's part first: lays the data files that ship with the
# program (data/) into the user's PeltaTec folder where they are absent (Documents is $HOME under
# Mono), then runs the built PeltaTec.exe under Mono, on a virtual display when there is none.
# Build first: dotnet build PeltaTec/PeltaTec.csproj. Usage: start.sh [path/to/PeltaTec.exe]
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
exe="${1:-$here/bin/Debug/net48/PeltaTec.exe}"
dest="$HOME/Sylalix Inc/PeltaTec"
(cd "$here/data" && find . -type f) | while read -r f; do
    [ -e "$dest/$f" ] || install -D -m 644 "$here/data/$f" "$dest/$f"
done
export MONO_IOMAP=all
export LD_PRELOAD="$(dirname "$exe")/libMagickLoad.so"
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a mono "$exe"
fi
exec mono "$exe"
