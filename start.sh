#!/usr/bin/env bash
# Builds pelvaDex, readies the printer stand-in and starts the program under Mono; with no
# display, on a virtual one (Xvfb).
set -euo pipefail
cd "$(dirname "$0")"
packages="mono-complete libgdiplus fonts-dejavu-core"
[ -n "${DISPLAY:-}" ] || packages="$packages xvfb xauth"
need=""
for p in $packages; do
    dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
dotnet build src/pelvaDex.csproj -c Release -nologo -v q
bash stubs/printer/ready-printer.sh
cd src/bin/Release/net48
export LANG=de_DE.UTF-8 MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then exec mono pelvaDex.exe; else exec xvfb-run -a mono pelvaDex.exe; fi
